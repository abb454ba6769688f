using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Id.Core.HelpContext;
using Id.Core.IdObjects;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// Checks the program's licence. A licence is a text of name=value lines (product, holder,
    /// type "single" or "floating", expires and updates as yyyy-MM-dd, log, timeout) closed by a
    /// line "signature=...": the Base64 HMAC-SHA256 of the lines above it, keyed with licKey and
    /// productId. It comes from a file, from a registry value, or from a licence host. Only a
    /// licence that verifies, names this product and has not run out is allowed; every other
    /// case ends in Continue with Allowed false.
    /// </summary>
    public class LicenseCryptManager : IDisposable
    {
        #region Fields

        private readonly string licKey;
        private readonly string productId;
        // The verified licence's values; null while there is none.
        private Dictionary<string, string> license;
        // The licence host's base url when the licence came from the web, else null.
        private string host;
        private Timer heartbeat;
        private bool serviceLost;

        #endregion

        #region Constructor

        public LicenseCryptManager(string licKey, string productId)
        {
            this.licKey = licKey ?? "";
            this.productId = productId ?? "";
        }

        #endregion

        #region Events

        public event ContinueHandler Continue;
        public event RenewRequestHandler RenewRequest;
        public event LicenseErrorHandler LicenseError;
        public event RestoreServiceConnectionHandler RestoreServiceConnection;
        public event RenewResultHandler RenewResult;
        public event LicenseErrorHandler ServiceConnected;
        public event HelpContextHandler HelpContextRequested;

        #endregion

        #region Properties

        /// <summary>Where the program's update description lies.</summary>
        public string DbUrl { get; set; }

        public string EMail { get; set; }

        public string EMailProductId { get; set; }

        public string EMailProductName { get; set; }

        /// <summary>The picture (QR code) of the buying page shown in the licence window.</summary>
        public string BuyPathQR { get; set; }

        public string BuyPhone { get; set; }

        /// <summary>Where a licence key entered in the licence window is stored once it verifies.</summary>
        public string LicFile { get; set; }

        public string ProductId
        {
            get
            {
                return productId;
            }
        }

        /// <summary>A licence from the host that asks for login and logout entries.</summary>
        public bool LogSupport
        {
            get
            {
                return host != null && Value("log") == "true";
            }
        }

        /// <summary>A licence lent by the host for this session.</summary>
        public bool ServiceFloating
        {
            get
            {
                return host != null && Value("type") == "floating";
            }
        }

        #endregion

        #region Licence check

        /// <summary>
        /// Reads the licence from the host named by source (web), from the file source, or, when
        /// source is empty, from the registry value regPath ("HKLM\key\@name"), checks it and
        /// raises Continue.
        /// </summary>
        public void LoadLicenseFile(string source, string regPath, bool web)
        {
            string text = null;
            string reason = "No licence was found.";

            license = null;
            host = null;
            if (web)
            {
                host = source.Trim().TrimEnd('/');
                if (!host.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    host = "http://" + host;
                }
                text = AskHost(ref reason);
            }
            else if (source != "")
            {
                text = File.ReadAllText(source);
            }
            else
            {
                text = ReadRegistry(regPath);
            }

            if (text != null)
            {
                license = Verify(text, ref reason);
            }
            if (license == null && text != null)
            {
                OnLicenseError("invalid", reason);
            }
            if (license != null && Date("expires") < DateTime.Today)
            {
                reason = "The licence ran out on " + Value("expires") + ".";
                license = null;
                OnRenewRequest(reason);
            }
            if (license == null)
            {
                host = null;
                TopMostMessageBox.Show(reason, "Licence", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (ServiceFloating)
            {
                heartbeat = new Timer();
                heartbeat.Interval = 60000;
                heartbeat.Tick += heartbeat_Tick;
                heartbeat.Start();
            }
            OnContinue(license != null, license != null ? "" : reason);
        }

        /// <summary>
        /// Checks a licence key entered in the licence window; one that verifies is stored in
        /// LicFile and becomes the licence.
        /// </summary>
        internal RenewResultArg Renew(string key)
        {
            string reason = "";
            Dictionary<string, string> values = Verify(key, ref reason);
            RenewResultArg result;

            if (values != null && Date("expires", values) >= DateTime.Today)
            {
                File.WriteAllText(LicFile, key);
                license = values;
                host = null;
                result = new RenewResultArg(true, "The licence key is accepted.");
            }
            else
            {
                result = new RenewResultArg(false, values == null ? reason : "This licence has run out.");
            }
            if (RenewResult != null)
            {
                RenewResult(this, result);
            }
            return result;
        }

        /// <summary>
        /// The licence's values when its signature and product match, else null with the reason.
        /// </summary>
        private Dictionary<string, string> Verify(string text, ref string reason)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            StringBuilder body = new StringBuilder();
            string signature = "";

            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0)
                {
                    continue;
                }
                if (eq > 0 && line.Substring(0, eq).Trim() == "signature")
                {
                    signature = line.Substring(eq + 1).Trim();
                    break;
                }
                if (eq > 0)
                {
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
                body.Append(line).Append('\n');
            }

            byte[] expected;
            byte[] given;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(licKey + productId)))
            {
                expected = hmac.ComputeHash(Encoding.UTF8.GetBytes(body.ToString()));
            }
            try
            {
                given = Convert.FromBase64String(signature);
            }
            catch (FormatException)
            {
                given = new byte[0];
            }

            // With no key set nothing verifies: anyone could sign with an empty key.
            if (licKey == "" || Convert.ToBase64String(given) != Convert.ToBase64String(expected))
            {
                reason = "The licence is not valid for this program.";
                return null;
            }
            if (!values.ContainsKey("product") || values["product"] != productId)
            {
                reason = "The licence is for another product.";
                return null;
            }
            return values;
        }

        /// <summary>
        /// Asks the host for a licence: its text, or null with the host's refusal.
        /// </summary>
        private string AskHost(ref string reason)
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    string text = client.DownloadString(host + "/license?product=" + Uri.EscapeDataString(productId)
                        + "&user=" + Uri.EscapeDataString(Environment.UserName));
                    OnServiceConnected("");
                    return text;
                }
                catch (WebException ex)
                {
                    HttpWebResponse response = ex.Response as HttpWebResponse;
                    if (response == null)
                    {
                        reason = "The licence host can't be reached: " + ex.Message;
                        OnLicenseError("connect", reason);
                        return null;
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        reason = "The licence host refused: " + reader.ReadToEnd();
                    }
                    return null;
                }
            }
        }

        private static string ReadRegistry(string regPath)
        {
            string keypath = regPath.Replace("HKLM", "HKEY_LOCAL_MACHINE");
            int at = keypath.IndexOf('@');

            if (at < 1)
            {
                return null;
            }
            object value = Registry.GetValue(keypath.Remove(at - 1), keypath.Substring(at + 1), null);
            return value == null ? null : value.ToString();
        }

        #endregion

        #region Licence facts

        public string GetLicenseInfoShort()
        {
            if (license == null)
            {
                return "";
            }
            return Value("holder") + (Value("expires") != "" ? ", until " + Value("expires") : "");
        }

        /// <summary>
        /// Free updates are allowed while the licence's update period lasts.
        /// </summary>
        public bool GetAllowUpdate(ref string reason)
        {
            if (license == null)
            {
                reason = "There is no valid licence, so no update is allowed.";
                return false;
            }
            if (Date("updates") < DateTime.Today)
            {
                reason = "Free updates ended on " + Value("updates") + ".";
                return false;
            }
            reason = "";
            return true;
        }

        /// <summary>The idle minutes a floating licence allows, or "".</summary>
        public string GetSessionTimeOut()
        {
            return Value("timeout");
        }

        public override string ToString()
        {
            if (license == null)
            {
                return "No valid licence.";
            }
            return "Licensed to " + Value("holder") + Environment.NewLine
                + "Licence: " + Value("type") + Environment.NewLine
                + "Valid until: " + (Value("expires") != "" ? Value("expires") : "unlimited") + Environment.NewLine
                + "Free updates until: " + (Value("updates") != "" ? Value("updates") : "unlimited");
        }

        private string Value(string name)
        {
            string value;
            return license != null && license.TryGetValue(name, out value) ? value : "";
        }

        private DateTime Date(string name)
        {
            return Date(name, license);
        }

        /// <summary>The date of a yyyy-MM-dd value; a missing one never ends.</summary>
        private static DateTime Date(string name, Dictionary<string, string> values)
        {
            string value;
            if (!values.TryGetValue(name, out value) || value == "")
            {
                return DateTime.MaxValue;
            }
            return DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Service

        public void UpdateServiceLog(string action)
        {
            UpdateServiceLog(action, "");
        }

        /// <summary>
        /// Writes a login or logout entry to the licence host's log.
        /// </summary>
        public void UpdateServiceLog(string action, string message)
        {
            if (host == null)
            {
                return;
            }
            using (WebClient client = new WebClient())
            {
                NameValueCollection entry = new NameValueCollection();
                entry["product"] = productId;
                entry["user"] = Environment.UserName;
                entry["action"] = action;
                entry["message"] = message;
                try
                {
                    client.UploadValues(host + "/log", entry);
                }
                catch (WebException ex)
                {
                    OnLicenseError("log", ex.Message);
                }
            }
        }

        /// <summary>
        /// A floating licence asks the host every minute whether it still holds; a lost host is
        /// reported once as "FHBR", its return as RestoreServiceConnection.
        /// </summary>
        private void heartbeat_Tick(object sender, EventArgs e)
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.DownloadString(host + "/heartbeat?product=" + Uri.EscapeDataString(productId));
                    if (serviceLost)
                    {
                        serviceLost = false;
                        if (RestoreServiceConnection != null)
                        {
                            RestoreServiceConnection(this, EventArgs.Empty);
                        }
                    }
                }
                catch (WebException ex)
                {
                    if (!serviceLost)
                    {
                        serviceLost = true;
                        OnLicenseError("FHBR", ex.Message);
                    }
                }
            }
        }

        #endregion

        #region Window

        /// <summary>
        /// Shows the licence window on the given page (0 the licence, 1 buying).
        /// </summary>
        public void ShowForm(int page)
        {
            using (frmLicense form = new frmLicense(this, page))
            {
                form.HelpContextRequested += form_HelpContextRequested;
                form.ShowDialog();
            }
        }

        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(sender, e);
            }
        }

        #endregion

        #region Raise

        private void OnContinue(bool allowed, string message)
        {
            if (Continue != null)
            {
                Continue(this, new AllowedLicenseArg(allowed, message));
            }
        }

        private void OnRenewRequest(string message)
        {
            if (RenewRequest != null)
            {
                RenewRequest(this, new RenewRequestArg(message));
            }
        }

        private void OnLicenseError(string error, string message)
        {
            if (LicenseError != null)
            {
                LicenseError(this, new Id.Core.LicenseCrypt.LicenseError(error, message));
            }
        }

        private void OnServiceConnected(string message)
        {
            if (ServiceConnected != null)
            {
                ServiceConnected(this, new Id.Core.LicenseCrypt.LicenseError("", message));
            }
        }

        #endregion

        public void Dispose()
        {
            if (heartbeat != null)
            {
                heartbeat.Dispose();
                heartbeat = null;
            }
        }
    }
}
