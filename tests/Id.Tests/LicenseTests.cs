/*
 * Covers the ways the licence manager refuses: no source, a file whose signature does not verify,
 * a licence server on the local host, and the key check in the licence window. Load subscribes to
 * Continue and runs LoadLicenseFile under DialogAnswer.Run, so the "Licence" message box is
 * answered with OK. It then returns the event argument, whose Allowed flag and Message the tests
 * read.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.LicenseCrypt;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// The licence check stays in force: no source, a licence that does not verify and the
    /// stand-in host all end in Continue with Allowed false. No test makes a licence that verifies.
    /// </summary>
    public class LicenseTests
    {
        private const string RegPath = @"HKLM\SOFTWARE\IdTestsNoLicence\@Licence";

        /// <summary>
        /// Asserts that exactly one top-most dialog titled "Licence" came up. Returns null if
        /// Continue was never raised, which callers would meet as an exception on Allowed.
        /// </summary>
        private static AllowedLicenseArg Load(LicenseCryptManager lic, string source, bool web)
        {
            AllowedLicenseArg result = null;
            lic.Continue += (s, e) => result = e;
            List<string> seen = DialogAnswer.Run(() => lic.LoadLicenseFile(source, RegPath, web), "Licence", "OK");
            Assert.Equal(new[] { "top-most Licence" }, seen);
            return result;
        }

        [Fact]
        public void NoSourceRefusesAndAllowsNoUpdate()
        {
            LicenseCryptManager lic = new LicenseCryptManager("key", "prod");
            string reason = "";

            Assert.False(Load(lic, "", false).Allowed);
            // A refused load leaves the short licence text empty, and GetAllowUpdate both returns
            // false and fills the ref reason with a message.
            Assert.Equal("", lic.GetLicenseInfoShort());
            Assert.False(lic.GetAllowUpdate(ref reason));
            Assert.NotEqual("", reason);
        }

        [Fact]
        public void UnverifiableFileRefuses()
        {
            string path = Path.GetTempFileName();
            // The key=value lines are well formed, but the signature cannot verify; LicenseError
            // then names the case "invalid".
            File.WriteAllText(path, "product=prod\nholder=Test\ntype=single\nsignature=AAAA\n");
            LicenseCryptManager lic = new LicenseCryptManager("key", "prod");
            LicenseError error = null;
            lic.LicenseError += (s, e) => error = e;

            Assert.False(Load(lic, path, false).Allowed);
            Assert.Equal("invalid", error.Error);
            File.Delete(path);
        }

        [Fact]
        public void StandInHostRefuses()
        {
            // Port 0 lets the server take a free port, which is read back through Port. The
            // finally block stops the server even when an assertion fails.
            LicenseServer.Server server = new LicenseServer.Server(0);
            server.Start();
            try
            {
                LicenseCryptManager lic = new LicenseCryptManager("key", "prod");
                // With web set to true, the source is read as a host:port address. The refusal
                // message names the "/license" path, and floating service stays off.
                AllowedLicenseArg result = Load(lic, "127.0.0.1:" + server.Port, true);

                Assert.False(result.Allowed);
                Assert.Contains("/license", result.Message);
                Assert.False(lic.ServiceFloating);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void LicenceWindowRefusesAnUnverifiableKey()
        {
            LicenseCryptManager lic = new LicenseCryptManager("key", "prod");
            // The licence file path is set in the temp folder so that the last assertion can check
            // that a refused key writes nothing there.
            lic.LicFile = Path.Combine(Path.GetTempPath(), "IdTestsNoLicence.lic");
            RenewResultArg result = null;
            lic.RenewResult += (s, e) => result = e;

            using (frmLicense form = new frmLicense(lic, 0))
            {
                form.Controls.Find("txtKey", true)[0].Text = "product=prod\nholder=Test\nsignature=Zm9v";
                // The private click handler is invoked by reflection with a null sender and null
                // arguments. It raises RenewResult and shows the same message in lblResult.
                typeof(frmLicense).GetMethod("btnCheck_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });

                Assert.False(result.Success);
                Assert.Equal(result.Message, form.Controls.Find("lblResult", true)[0].Text);
            }
            Assert.False(File.Exists(lic.LicFile));
        }
    }
}
