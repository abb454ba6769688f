namespace Id.TRIZ.Shell
{
    partial class frmStart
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
            this.lblNew = new System.Windows.Forms.Label();
            this.lstTemplates = new System.Windows.Forms.ListBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.lblRecent = new System.Windows.Forms.Label();
            this.lstRecent = new System.Windows.Forms.ListBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lnkClearRecent = new System.Windows.Forms.LinkLabel();
            this.lblMaxFiles = new System.Windows.Forms.Label();
            this.numMaxFiles = new System.Windows.Forms.NumericUpDown();
            this.lblAlert = new System.Windows.Forms.Label();
            this.lnkCheckUpdate = new System.Windows.Forms.LinkLabel();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNew
            // 
            this.lblNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblNew.Location = new System.Drawing.Point(12, 12);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(220, 18);
            this.lblNew.TabIndex = 0;
            this.lblNew.Text = "Create a new project";
            // 
            // lstTemplates
            // 
            this.lstTemplates.Location = new System.Drawing.Point(12, 34);
            this.lstTemplates.Name = "lstTemplates";
            this.lstTemplates.Size = new System.Drawing.Size(220, 160);
            this.lstTemplates.TabIndex = 1;
            this.lstTemplates.SelectedIndexChanged += new System.EventHandler(this.lst_SelectedIndexChanged);
            this.lstTemplates.DoubleClick += new System.EventHandler(this.lstTemplates_DoubleClick);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 202);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 23);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "Create";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblRecent
            // 
            this.lblRecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblRecent.Location = new System.Drawing.Point(248, 12);
            this.lblRecent.Name = "lblRecent";
            this.lblRecent.Size = new System.Drawing.Size(360, 18);
            this.lblRecent.TabIndex = 3;
            this.lblRecent.Text = "Open a recent project";
            // 
            // lstRecent
            // 
            this.lstRecent.HorizontalScrollbar = true;
            this.lstRecent.Location = new System.Drawing.Point(248, 34);
            this.lstRecent.Name = "lstRecent";
            this.lstRecent.Size = new System.Drawing.Size(360, 160);
            this.lstRecent.TabIndex = 4;
            this.lstRecent.SelectedIndexChanged += new System.EventHandler(this.lst_SelectedIndexChanged);
            this.lstRecent.DoubleClick += new System.EventHandler(this.lstRecent_DoubleClick);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(248, 202);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(100, 23);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(354, 202);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(110, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Other file...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lnkClearRecent
            // 
            this.lnkClearRecent.Location = new System.Drawing.Point(248, 234);
            this.lnkClearRecent.Name = "lnkClearRecent";
            this.lnkClearRecent.Size = new System.Drawing.Size(100, 18);
            this.lnkClearRecent.TabIndex = 7;
            this.lnkClearRecent.TabStop = true;
            this.lnkClearRecent.Text = "Clear the list";
            this.lnkClearRecent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClearRecent_LinkClicked);
            // 
            // lblMaxFiles
            // 
            this.lblMaxFiles.Location = new System.Drawing.Point(440, 234);
            this.lblMaxFiles.Name = "lblMaxFiles";
            this.lblMaxFiles.Size = new System.Drawing.Size(110, 18);
            this.lblMaxFiles.TabIndex = 8;
            this.lblMaxFiles.Text = "Files in the list:";
            // 
            // numMaxFiles
            // 
            this.numMaxFiles.Location = new System.Drawing.Point(556, 232);
            this.numMaxFiles.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numMaxFiles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxFiles.Name = "numMaxFiles";
            this.numMaxFiles.Size = new System.Drawing.Size(52, 20);
            this.numMaxFiles.TabIndex = 9;
            this.numMaxFiles.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblAlert
            // 
            this.lblAlert.ForeColor = System.Drawing.Color.DarkRed;
            this.lblAlert.Location = new System.Drawing.Point(12, 266);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new System.Drawing.Size(596, 18);
            this.lblAlert.TabIndex = 10;
            this.lblAlert.Text = "A session without work is closed after # minutes.";
            this.lblAlert.Visible = false;
            // 
            // lnkCheckUpdate
            // 
            this.lnkCheckUpdate.Location = new System.Drawing.Point(12, 296);
            this.lnkCheckUpdate.Name = "lnkCheckUpdate";
            this.lnkCheckUpdate.Size = new System.Drawing.Size(140, 18);
            this.lnkCheckUpdate.TabIndex = 11;
            this.lnkCheckUpdate.TabStop = true;
            this.lnkCheckUpdate.Text = "Check for updates";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(533, 292);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmStart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(620, 327);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lnkCheckUpdate);
            this.Controls.Add(this.lblAlert);
            this.Controls.Add(this.numMaxFiles);
            this.Controls.Add(this.lblMaxFiles);
            this.Controls.Add(this.lnkClearRecent);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstRecent);
            this.Controls.Add(this.lblRecent);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lstTemplates);
            this.Controls.Add(this.lblNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Start";
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFiles)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.ListBox lstTemplates;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label lblRecent;
        private System.Windows.Forms.ListBox lstRecent;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.LinkLabel lnkClearRecent;
        private System.Windows.Forms.Label lblMaxFiles;
        private System.Windows.Forms.NumericUpDown numMaxFiles;
        public System.Windows.Forms.Label lblAlert;
        public System.Windows.Forms.LinkLabel lnkCheckUpdate;
        private System.Windows.Forms.Button btnExit;
    }
}
