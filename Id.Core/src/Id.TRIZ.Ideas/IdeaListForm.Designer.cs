namespace Id.TRIZ.Ideas
{
    partial class IdeaListForm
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
            this.tsIdeas = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsddSubmit = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiSubmitEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubmitRTF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubmitHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAutoCopy = new System.Windows.Forms.ToolStripButton();
            this.scIdeas = new System.Windows.Forms.SplitContainer();
            this.lvIdeas = new System.Windows.Forms.ListView();
            this.panelIdea = new System.Windows.Forms.Panel();
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.cboRate = new System.Windows.Forms.ComboBox();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.tsIdeas.SuspendLayout();
            this.scIdeas.Panel1.SuspendLayout();
            this.scIdeas.Panel2.SuspendLayout();
            this.scIdeas.SuspendLayout();
            this.panelIdea.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsIdeas
            // 
            this.tsIdeas.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsIdeas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbDelete,
            this.tsbOpen,
            this.tsbSave,
            this.tsddSubmit,
            this.tsbAutoCopy});
            this.tsIdeas.Name = "tsIdeas";
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Text = "New";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Text = "Open...";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "Save...";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsddSubmit
            // 
            this.tsddSubmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddSubmit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSubmitEditor,
            this.tsmiSubmitRTF,
            this.tsmiSubmitHTML});
            this.tsddSubmit.Name = "tsddSubmit";
            this.tsddSubmit.Text = "Submit";
            // 
            // tsmiSubmitEditor
            // 
            this.tsmiSubmitEditor.Name = "tsmiSubmitEditor";
            this.tsmiSubmitEditor.Text = "To the document";
            this.tsmiSubmitEditor.Click += new System.EventHandler(this.tsmiSubmitEditor_Click);
            // 
            // tsmiSubmitRTF
            // 
            this.tsmiSubmitRTF.Name = "tsmiSubmitRTF";
            this.tsmiSubmitRTF.Text = "To an RTF report";
            this.tsmiSubmitRTF.Click += new System.EventHandler(this.tsmiSubmitRTF_Click);
            // 
            // tsmiSubmitHTML
            // 
            this.tsmiSubmitHTML.Name = "tsmiSubmitHTML";
            this.tsmiSubmitHTML.Text = "To an HTML report";
            this.tsmiSubmitHTML.Click += new System.EventHandler(this.tsmiSubmitHTML_Click);
            // 
            // tsbAutoCopy
            // 
            this.tsbAutoCopy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAutoCopy.CheckOnClick = true;
            this.tsbAutoCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAutoCopy.Name = "tsbAutoCopy";
            this.tsbAutoCopy.Text = "Auto copy";
            this.tsbAutoCopy.CheckedChanged += new System.EventHandler(this.tsbAutoCopy_CheckedChanged);
            // 
            // scIdeas
            // 
            this.scIdeas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scIdeas.Name = "scIdeas";
            this.scIdeas.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scIdeas.Panel1.Controls.Add(this.lvIdeas);
            this.scIdeas.Panel2.Controls.Add(this.panelIdea);
            this.scIdeas.Size = new System.Drawing.Size(480, 395);
            this.scIdeas.SplitterDistance = 180;
            // 
            // lvIdeas
            // 
            this.lvIdeas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvIdeas.FullRowSelect = true;
            this.lvIdeas.HideSelection = false;
            this.lvIdeas.MultiSelect = false;
            this.lvIdeas.Name = "lvIdeas";
            this.lvIdeas.TabIndex = 0;
            this.lvIdeas.View = System.Windows.Forms.View.Details;
            this.lvIdeas.SelectedIndexChanged += new System.EventHandler(this.lvIdeas_SelectedIndexChanged);
            this.lvIdeas.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvIdeas_ItemChecked);
            // 
            // panelIdea
            // 
            this.panelIdea.Controls.Add(this.rtbText);
            this.panelIdea.Controls.Add(this.panelTitle);
            this.panelIdea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIdea.Name = "panelIdea";
            // 
            // rtbText
            // 
            this.rtbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbText.Name = "rtbText";
            this.rtbText.TabIndex = 2;
            this.rtbText.TextChanged += new System.EventHandler(this.rtbText_TextChanged);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.txtTitle);
            this.panelTitle.Controls.Add(this.lblRate);
            this.panelTitle.Controls.Add(this.cboRate);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 30);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(3, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(45, 4);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(270, 20);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // lblRate
            // 
            this.lblRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(325, 8);
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate:";
            // 
            // cboRate
            // 
            this.cboRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRate.Location = new System.Drawing.Point(365, 4);
            this.cboRate.Name = "cboRate";
            this.cboRate.Size = new System.Drawing.Size(110, 21);
            this.cboRate.TabIndex = 1;
            this.cboRate.SelectedIndexChanged += new System.EventHandler(this.cboRate_SelectedIndexChanged);
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "Idea lists (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "xml";
            this.dlgSave.Filter = "Idea lists (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // IdeaListForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 420);
            this.Controls.Add(this.scIdeas);
            this.Controls.Add(this.tsIdeas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "IdeaListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ideas";
            this.tsIdeas.ResumeLayout(false);
            this.tsIdeas.PerformLayout();
            this.scIdeas.Panel1.ResumeLayout(false);
            this.scIdeas.Panel2.ResumeLayout(false);
            this.scIdeas.ResumeLayout(false);
            this.panelIdea.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsIdeas;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripDropDownButton tsddSubmit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubmitEditor;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubmitRTF;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubmitHTML;
        private System.Windows.Forms.ToolStripButton tsbAutoCopy;
        private System.Windows.Forms.SplitContainer scIdeas;
        private System.Windows.Forms.ListView lvIdeas;
        private System.Windows.Forms.Panel panelIdea;
        private System.Windows.Forms.RichTextBox rtbText;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.ComboBox cboRate;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
