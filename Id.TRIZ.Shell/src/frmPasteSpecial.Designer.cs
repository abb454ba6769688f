namespace Id.TRIZ.Shell
{
    partial class frmPasteSpecial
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
            this.lblAs = new System.Windows.Forms.Label();
            this.lstFormats = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAs
            // 
            this.lblAs.Location = new System.Drawing.Point(12, 9);
            this.lblAs.Name = "lblAs";
            this.lblAs.Size = new System.Drawing.Size(260, 18);
            this.lblAs.TabIndex = 0;
            this.lblAs.Text = "Paste as:";
            // 
            // lstFormats
            // 
            this.lstFormats.FormattingEnabled = true;
            this.lstFormats.Location = new System.Drawing.Point(12, 30);
            this.lstFormats.Name = "lstFormats";
            this.lstFormats.Size = new System.Drawing.Size(260, 121);
            this.lstFormats.TabIndex = 1;
            this.lstFormats.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lstFormats_Format);
            this.lstFormats.DoubleClick += new System.EventHandler(this.lstFormats_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // frmPasteSpecial
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 197);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstFormats);
            this.Controls.Add(this.lblAs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPasteSpecial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paste Special";
            this.Load += new System.EventHandler(this.frmPasteSpecial_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblAs;
        private System.Windows.Forms.ListBox lstFormats;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
