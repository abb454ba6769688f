namespace Id.TRIZ.Shell
{
    partial class frmHelp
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
            this.editor1 = new Id.Core.LiteBrowser.Editor();
            this.SuspendLayout();
            // 
            // editor1
            // 
            this.editor1.BrowseMode = true;
            this.editor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor1.Location = new System.Drawing.Point(0, 0);
            this.editor1.Name = "editor1";
            this.editor1.ShowEditToolbar = false;
            this.editor1.ShowNavigateToolbar = true;
            this.editor1.Size = new System.Drawing.Size(640, 480);
            this.editor1.TabIndex = 0;
            this.editor1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.editor1_Navigated);
            // 
            // frmHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.editor1);
            this.Name = "frmHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Help";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHelp_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private Id.Core.LiteBrowser.Editor editor1;
    }
}
