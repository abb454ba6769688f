namespace Id.TRIZ.Shell
{
    partial class frmOptions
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
            this.lblMaxFiles = new System.Windows.Forms.Label();
            this.numMaxFiles = new System.Windows.Forms.NumericUpDown();
            this.lblHeaders = new System.Windows.Forms.Label();
            this.txtHeaders = new System.Windows.Forms.TextBox();
            this.lblIdeaTitle = new System.Windows.Forms.Label();
            this.txtIdeaTitle = new System.Windows.Forms.TextBox();
            this.chkShowSave = new System.Windows.Forms.CheckBox();
            this.chkShowCreated = new System.Windows.Forms.CheckBox();
            this.chkShowRate = new System.Windows.Forms.CheckBox();
            this.chkShowCheck = new System.Windows.Forms.CheckBox();
            this.chkIdeaTitleInsert = new System.Windows.Forms.CheckBox();
            this.chkShowContextBar = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.lblTopicDgr = new System.Windows.Forms.Label();
            this.cmbTopicDgr = new System.Windows.Forms.ComboBox();
            this.lblTopicIdea = new System.Windows.Forms.Label();
            this.cmbTopicIdea = new System.Windows.Forms.ComboBox();
            this.lblTopicDir = new System.Windows.Forms.Label();
            this.cmbTopicDir = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMaxFiles
            // 
            this.lblMaxFiles.Location = new System.Drawing.Point(12, 15);
            this.lblMaxFiles.Name = "lblMaxFiles";
            this.lblMaxFiles.Size = new System.Drawing.Size(130, 18);
            this.lblMaxFiles.TabIndex = 0;
            this.lblMaxFiles.Text = "Recent files:";
            // 
            // numMaxFiles
            // 
            this.numMaxFiles.Location = new System.Drawing.Point(148, 12);
            this.numMaxFiles.Name = "numMaxFiles";
            this.numMaxFiles.Size = new System.Drawing.Size(240, 21);
            this.numMaxFiles.TabIndex = 1;
            this.numMaxFiles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxFiles.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numMaxFiles.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblHeaders
            // 
            this.lblHeaders.Location = new System.Drawing.Point(12, 42);
            this.lblHeaders.Name = "lblHeaders";
            this.lblHeaders.Size = new System.Drawing.Size(130, 18);
            this.lblHeaders.TabIndex = 2;
            this.lblHeaders.Text = "Topic header:";
            // 
            // txtHeaders
            // 
            this.txtHeaders.Location = new System.Drawing.Point(148, 39);
            this.txtHeaders.Name = "txtHeaders";
            this.txtHeaders.Size = new System.Drawing.Size(240, 21);
            this.txtHeaders.TabIndex = 3;
            this.txtHeaders.ReadOnly = true;
            // 
            // lblIdeaTitle
            // 
            this.lblIdeaTitle.Location = new System.Drawing.Point(12, 69);
            this.lblIdeaTitle.Name = "lblIdeaTitle";
            this.lblIdeaTitle.Size = new System.Drawing.Size(130, 18);
            this.lblIdeaTitle.TabIndex = 4;
            this.lblIdeaTitle.Text = "Idea title:";
            // 
            // txtIdeaTitle
            // 
            this.txtIdeaTitle.Location = new System.Drawing.Point(148, 66);
            this.txtIdeaTitle.Name = "txtIdeaTitle";
            this.txtIdeaTitle.Size = new System.Drawing.Size(240, 21);
            this.txtIdeaTitle.TabIndex = 5;
            this.txtIdeaTitle.ReadOnly = true;
            // 
            // chkShowSave
            // 
            this.chkShowSave.Location = new System.Drawing.Point(12, 93);
            this.chkShowSave.Name = "chkShowSave";
            this.chkShowSave.Size = new System.Drawing.Size(376, 21);
            this.chkShowSave.TabIndex = 6;
            this.chkShowSave.Text = "Idea list: show open and save";
            // 
            // chkShowCreated
            // 
            this.chkShowCreated.Location = new System.Drawing.Point(12, 120);
            this.chkShowCreated.Name = "chkShowCreated";
            this.chkShowCreated.Size = new System.Drawing.Size(376, 21);
            this.chkShowCreated.TabIndex = 7;
            this.chkShowCreated.Text = "Idea list: show the creation date";
            // 
            // chkShowRate
            // 
            this.chkShowRate.Location = new System.Drawing.Point(12, 147);
            this.chkShowRate.Name = "chkShowRate";
            this.chkShowRate.Size = new System.Drawing.Size(376, 21);
            this.chkShowRate.TabIndex = 8;
            this.chkShowRate.Text = "Idea list: show the rating";
            // 
            // chkShowCheck
            // 
            this.chkShowCheck.Location = new System.Drawing.Point(12, 174);
            this.chkShowCheck.Name = "chkShowCheck";
            this.chkShowCheck.Size = new System.Drawing.Size(376, 21);
            this.chkShowCheck.TabIndex = 9;
            this.chkShowCheck.Text = "Idea list: show the check boxes";
            // 
            // chkIdeaTitleInsert
            // 
            this.chkIdeaTitleInsert.Location = new System.Drawing.Point(12, 201);
            this.chkIdeaTitleInsert.Name = "chkIdeaTitleInsert";
            this.chkIdeaTitleInsert.Size = new System.Drawing.Size(376, 21);
            this.chkIdeaTitleInsert.TabIndex = 10;
            this.chkIdeaTitleInsert.Text = "Insert the idea title with the idea";
            // 
            // chkShowContextBar
            // 
            this.chkShowContextBar.Location = new System.Drawing.Point(12, 228);
            this.chkShowContextBar.Name = "chkShowContextBar";
            this.chkShowContextBar.Size = new System.Drawing.Size(376, 21);
            this.chkShowContextBar.TabIndex = 11;
            this.chkShowContextBar.Text = "Show the format bar over selected text";
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(12, 258);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(130, 18);
            this.lblLanguage.TabIndex = 12;
            this.lblLanguage.Text = "Language:";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Location = new System.Drawing.Point(148, 255);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(240, 21);
            this.cmbLanguage.TabIndex = 13;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblStyle
            // 
            this.lblStyle.Location = new System.Drawing.Point(12, 285);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(130, 18);
            this.lblStyle.TabIndex = 14;
            this.lblStyle.Text = "Ribbon style:";
            // 
            // cmbStyle
            // 
            this.cmbStyle.Location = new System.Drawing.Point(148, 282);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(240, 21);
            this.cmbStyle.TabIndex = 15;
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTopicDgr
            // 
            this.lblTopicDgr.Location = new System.Drawing.Point(12, 312);
            this.lblTopicDgr.Name = "lblTopicDgr";
            this.lblTopicDgr.Size = new System.Drawing.Size(130, 18);
            this.lblTopicDgr.TabIndex = 16;
            this.lblTopicDgr.Text = "New diagrams under:";
            // 
            // cmbTopicDgr
            // 
            this.cmbTopicDgr.Location = new System.Drawing.Point(148, 309);
            this.cmbTopicDgr.Name = "cmbTopicDgr";
            this.cmbTopicDgr.Size = new System.Drawing.Size(240, 21);
            this.cmbTopicDgr.TabIndex = 17;
            this.cmbTopicDgr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTopicIdea
            // 
            this.lblTopicIdea.Location = new System.Drawing.Point(12, 339);
            this.lblTopicIdea.Name = "lblTopicIdea";
            this.lblTopicIdea.Size = new System.Drawing.Size(130, 18);
            this.lblTopicIdea.TabIndex = 18;
            this.lblTopicIdea.Text = "New ideas under:";
            // 
            // cmbTopicIdea
            // 
            this.cmbTopicIdea.Location = new System.Drawing.Point(148, 336);
            this.cmbTopicIdea.Name = "cmbTopicIdea";
            this.cmbTopicIdea.Size = new System.Drawing.Size(240, 21);
            this.cmbTopicIdea.TabIndex = 19;
            this.cmbTopicIdea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTopicDir
            // 
            this.lblTopicDir.Location = new System.Drawing.Point(12, 366);
            this.lblTopicDir.Name = "lblTopicDir";
            this.lblTopicDir.Size = new System.Drawing.Size(130, 18);
            this.lblTopicDir.TabIndex = 20;
            this.lblTopicDir.Text = "New directions under:";
            // 
            // cmbTopicDir
            // 
            this.cmbTopicDir.Location = new System.Drawing.Point(148, 363);
            this.cmbTopicDir.Name = "cmbTopicDir";
            this.cmbTopicDir.Size = new System.Drawing.Size(240, 21);
            this.cmbTopicDir.TabIndex = 21;
            this.cmbTopicDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 396);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 396);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 431);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbTopicDir);
            this.Controls.Add(this.lblTopicDir);
            this.Controls.Add(this.cmbTopicIdea);
            this.Controls.Add(this.lblTopicIdea);
            this.Controls.Add(this.cmbTopicDgr);
            this.Controls.Add(this.lblTopicDgr);
            this.Controls.Add(this.cmbStyle);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.chkShowContextBar);
            this.Controls.Add(this.chkIdeaTitleInsert);
            this.Controls.Add(this.chkShowCheck);
            this.Controls.Add(this.chkShowRate);
            this.Controls.Add(this.chkShowCreated);
            this.Controls.Add(this.chkShowSave);
            this.Controls.Add(this.txtIdeaTitle);
            this.Controls.Add(this.lblIdeaTitle);
            this.Controls.Add(this.txtHeaders);
            this.Controls.Add(this.lblHeaders);
            this.Controls.Add(this.numMaxFiles);
            this.Controls.Add(this.lblMaxFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMaxFiles;
        private System.Windows.Forms.NumericUpDown numMaxFiles;
        private System.Windows.Forms.Label lblHeaders;
        private System.Windows.Forms.TextBox txtHeaders;
        private System.Windows.Forms.Label lblIdeaTitle;
        private System.Windows.Forms.TextBox txtIdeaTitle;
        private System.Windows.Forms.CheckBox chkShowSave;
        private System.Windows.Forms.CheckBox chkShowCreated;
        private System.Windows.Forms.CheckBox chkShowRate;
        private System.Windows.Forms.CheckBox chkShowCheck;
        private System.Windows.Forms.CheckBox chkIdeaTitleInsert;
        private System.Windows.Forms.CheckBox chkShowContextBar;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.Label lblTopicDgr;
        private System.Windows.Forms.ComboBox cmbTopicDgr;
        private System.Windows.Forms.Label lblTopicIdea;
        private System.Windows.Forms.ComboBox cmbTopicIdea;
        private System.Windows.Forms.Label lblTopicDir;
        private System.Windows.Forms.ComboBox cmbTopicDir;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
