namespace Id.TRIZ.PFLauncher
{
    partial class frmPf
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblElements = new System.Windows.Forms.Label();
            this.lstElements = new System.Windows.Forms.ListBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblLinks = new System.Windows.Forms.Label();
            this.lstLinks = new System.Windows.Forms.ListBox();
            this.cboLinkTo = new System.Windows.Forms.ComboBox();
            this.cboLinkType = new System.Windows.Forms.ComboBox();
            this.btnLink = new System.Windows.Forms.Button();
            this.btnUnlink = new System.Windows.Forms.Button();
            this.btnFormulate = new System.Windows.Forms.Button();
            this.clbDirections = new System.Windows.Forms.CheckedListBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblElements
            // 
            this.lblElements.AutoSize = true;
            this.lblElements.Location = new System.Drawing.Point(10, 8);
            this.lblElements.Name = "lblElements";
            this.lblElements.Text = "Elements";
            // 
            // lstElements
            // 
            this.lstElements.DisplayMember = "Value";
            this.lstElements.Location = new System.Drawing.Point(10, 25);
            this.lstElements.Name = "lstElements";
            this.lstElements.Size = new System.Drawing.Size(260, 150);
            this.lstElements.SelectedIndexChanged += new System.EventHandler(this.lstElements_SelectedIndexChanged);
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(10, 180);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(260, 20);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] { "useful", "harmful" });
            this.cboType.Location = new System.Drawing.Point(10, 206);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(120, 21);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(140, 205);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(130, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(10, 233);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(125, 23);
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(145, 233);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(125, 23);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblLinks
            // 
            this.lblLinks.AutoSize = true;
            this.lblLinks.Location = new System.Drawing.Point(280, 8);
            this.lblLinks.Name = "lblLinks";
            this.lblLinks.Text = "Links";
            // 
            // lstLinks
            // 
            this.lstLinks.DisplayMember = "Value";
            this.lstLinks.Location = new System.Drawing.Point(280, 25);
            this.lstLinks.Name = "lstLinks";
            this.lstLinks.Size = new System.Drawing.Size(260, 150);
            // 
            // cboLinkTo
            // 
            this.cboLinkTo.DisplayMember = "Value";
            this.cboLinkTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinkTo.Location = new System.Drawing.Point(280, 180);
            this.cboLinkTo.Name = "cboLinkTo";
            this.cboLinkTo.Size = new System.Drawing.Size(260, 21);
            // 
            // cboLinkType
            // 
            this.cboLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinkType.Location = new System.Drawing.Point(280, 206);
            this.cboLinkType.Name = "cboLinkType";
            this.cboLinkType.Size = new System.Drawing.Size(120, 21);
            // 
            // btnLink
            // 
            this.btnLink.Location = new System.Drawing.Point(410, 205);
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new System.Drawing.Size(130, 23);
            this.btnLink.Text = "Link";
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // btnUnlink
            // 
            this.btnUnlink.Location = new System.Drawing.Point(280, 233);
            this.btnUnlink.Name = "btnUnlink";
            this.btnUnlink.Size = new System.Drawing.Size(125, 23);
            this.btnUnlink.Text = "Remove link";
            this.btnUnlink.Click += new System.EventHandler(this.btnUnlink_Click);
            // 
            // btnFormulate
            // 
            this.btnFormulate.Location = new System.Drawing.Point(10, 268);
            this.btnFormulate.Name = "btnFormulate";
            this.btnFormulate.Size = new System.Drawing.Size(260, 23);
            this.btnFormulate.Text = "Formulate directions";
            this.btnFormulate.Click += new System.EventHandler(this.btnFormulate_Click);
            // 
            // clbDirections
            // 
            this.clbDirections.CheckOnClick = true;
            this.clbDirections.DisplayMember = "DirText";
            this.clbDirections.Location = new System.Drawing.Point(10, 297);
            this.clbDirections.Name = "clbDirections";
            this.clbDirections.Size = new System.Drawing.Size(530, 124);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(440, 427);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 23);
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // frmPf
            // 
            this.ClientSize = new System.Drawing.Size(550, 460);
            this.Controls.Add(this.lblElements);
            this.Controls.Add(this.lstElements);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblLinks);
            this.Controls.Add(this.lstLinks);
            this.Controls.Add(this.cboLinkTo);
            this.Controls.Add(this.cboLinkType);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.btnUnlink);
            this.Controls.Add(this.btnFormulate);
            this.Controls.Add(this.clbDirections);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblElements;
        public System.Windows.Forms.ListBox lstElements;
        public System.Windows.Forms.TextBox txtText;
        public System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.Button btnRename;
        public System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblLinks;
        public System.Windows.Forms.ListBox lstLinks;
        public System.Windows.Forms.ComboBox cboLinkTo;
        public System.Windows.Forms.ComboBox cboLinkType;
        public System.Windows.Forms.Button btnLink;
        public System.Windows.Forms.Button btnUnlink;
        public System.Windows.Forms.Button btnFormulate;
        public System.Windows.Forms.CheckedListBox clbDirections;
        public System.Windows.Forms.Button btnSubmit;
    }
}
