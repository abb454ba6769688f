/*
 * Shows the licence manager's description, sends a key typed by the user to manager.Renew, and
 * shows how to buy a licence. The manager is the only state here. After every check the result
 * message comes from Renew, and the info box is filled again from manager.ToString().
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using Id.Core.HelpContext;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// The licence window: what the licence is, a box to enter a licence key that is then
    /// checked, and how to buy one.
    /// </summary>
    public partial class frmLicense : FormHelpContextEx
    {
        #region Fields

        private readonly LicenseCryptManager manager;

        #endregion

        #region Constructor

        public frmLicense(LicenseCryptManager manager, int page)
        {
            InitializeComponent();
            this.manager = manager;
            txtInfo.Text = manager.ToString();
            lblBuy.Text = manager.EMailProductName + " (" + manager.EMailProductId + ")" + Environment.NewLine
                + "E-mail: " + manager.EMail + Environment.NewLine
                + "Phone: " + manager.BuyPhone;
            // The QR picture is optional; when the file is missing the picture box stays empty.
            // Image.FromFile keeps the file open while the image is in use.
            if (File.Exists(manager.BuyPathQR))
            {
                picQR.Image = Image.FromFile(manager.BuyPathQR);
            }
            // page chooses the tab shown first by its index: 0 opens the licence tab and 1 the buy
            // tab.
            tabControl.SelectedIndex = page;
        }

        #endregion

        #region Handlers

        private void btnCheck_Click(object sender, EventArgs e)
        {
            RenewResultArg result = manager.Renew(txtKey.Text);

            lblResult.Text = result.Message;
            txtInfo.Text = manager.ToString();
        }

        private void lnkMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The subject is escaped, so a space in the product name becomes %20 in the mailto
            // link.
            Process.Start("mailto:" + manager.EMail + "?subject=" + Uri.EscapeDataString(manager.EMailProductName + " " + manager.EMailProductId));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
