namespace Id.TRIZ.Shell
{
    partial class SplashForm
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.rtbSplash = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(140, 200);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // rtbSplash
            // 
            this.rtbSplash.BackColor = System.Drawing.Color.White;
            this.rtbSplash.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSplash.Location = new System.Drawing.Point(140, 0);
            this.rtbSplash.Name = "rtbSplash";
            this.rtbSplash.ReadOnly = true;
            this.rtbSplash.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbSplash.Size = new System.Drawing.Size(320, 200);
            this.rtbSplash.TabIndex = 1;
            this.rtbSplash.TabStop = false;
            // 
            // SplashForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 200);
            this.Controls.Add(this.rtbSplash);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Starting";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.RichTextBox rtbSplash;
    }
}
