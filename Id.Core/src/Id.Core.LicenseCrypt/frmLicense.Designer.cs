namespace Id.Core.LicenseCrypt
{
    partial class frmLicense
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabLicense = new System.Windows.Forms.TabPage();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.tabBuy = new System.Windows.Forms.TabPage();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lnkMail = new System.Windows.Forms.LinkLabel();
            this.picQR = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabLicense.SuspendLayout();
            this.tabBuy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQR)).BeginInit();
            this.SuspendLayout();
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.tabLicense);
            this.tabControl.Controls.Add(this.tabBuy);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(400, 300);
            //
            // tabLicense
            //
            this.tabLicense.Controls.Add(this.txtInfo);
            this.tabLicense.Controls.Add(this.lblKey);
            this.tabLicense.Controls.Add(this.txtKey);
            this.tabLicense.Controls.Add(this.btnCheck);
            this.tabLicense.Controls.Add(this.lblResult);
            this.tabLicense.Name = "tabLicense";
            this.tabLicense.Text = "Licence";
            //
            // txtInfo
            //
            this.txtInfo.Location = new System.Drawing.Point(8, 8);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(376, 80);
            //
            // lblKey
            //
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(8, 96);
            this.lblKey.Name = "lblKey";
            this.lblKey.Text = "Licence key:";
            //
            // txtKey
            //
            this.txtKey.Location = new System.Drawing.Point(8, 114);
            this.txtKey.Multiline = true;
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(376, 100);
            //
            // btnCheck
            //
            this.btnCheck.Location = new System.Drawing.Point(8, 222);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(90, 25);
            this.btnCheck.Text = "Check";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            //
            // lblResult
            //
            this.lblResult.Location = new System.Drawing.Point(106, 222);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(278, 40);
            //
            // tabBuy
            //
            this.tabBuy.Controls.Add(this.lblBuy);
            this.tabBuy.Controls.Add(this.lnkMail);
            this.tabBuy.Controls.Add(this.picQR);
            this.tabBuy.Name = "tabBuy";
            this.tabBuy.Text = "Buy";
            //
            // lblBuy
            //
            this.lblBuy.Location = new System.Drawing.Point(8, 8);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(376, 60);
            //
            // lnkMail
            //
            this.lnkMail.AutoSize = true;
            this.lnkMail.Location = new System.Drawing.Point(8, 72);
            this.lnkMail.Name = "lnkMail";
            this.lnkMail.Text = "Write an e-mail";
            this.lnkMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMail_LinkClicked);
            //
            // picQR
            //
            this.picQR.Location = new System.Drawing.Point(8, 96);
            this.picQR.Name = "picQR";
            this.picQR.Size = new System.Drawing.Size(160, 160);
            this.picQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(318, 316);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // frmLicense
            //
            this.ClientSize = new System.Drawing.Size(416, 350);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.tabControl.ResumeLayout(false);
            this.tabLicense.ResumeLayout(false);
            this.tabLicense.PerformLayout();
            this.tabBuy.ResumeLayout(false);
            this.tabBuy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQR)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabLicense;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.TabPage tabBuy;
        private System.Windows.Forms.Label lblBuy;
        private System.Windows.Forms.LinkLabel lnkMail;
        private System.Windows.Forms.PictureBox picQR;
        private System.Windows.Forms.Button btnClose;
    }
}
