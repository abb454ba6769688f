namespace Id.TRIZ.Matrix40
{
    partial class MatrixForm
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
            this.lblImproving = new System.Windows.Forms.Label();
            this.cboImproving = new System.Windows.Forms.ComboBox();
            this.lblWorsening = new System.Windows.Forms.Label();
            this.cboWorsening = new System.Windows.Forms.ComboBox();
            this.lblPrinciples = new System.Windows.Forms.Label();
            this.lstPrinciples = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblImproving
            // 
            this.lblImproving.AutoSize = true;
            this.lblImproving.Location = new System.Drawing.Point(12, 9);
            this.lblImproving.Name = "lblImproving";
            this.lblImproving.Text = "Improving parameter:";
            // 
            // cboImproving
            // 
            this.cboImproving.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboImproving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImproving.Location = new System.Drawing.Point(12, 27);
            this.cboImproving.Name = "cboImproving";
            this.cboImproving.Size = new System.Drawing.Size(320, 21);
            this.cboImproving.TabIndex = 0;
            this.cboImproving.SelectedIndexChanged += new System.EventHandler(this.cboImproving_SelectedIndexChanged);
            // 
            // lblWorsening
            // 
            this.lblWorsening.AutoSize = true;
            this.lblWorsening.Location = new System.Drawing.Point(12, 57);
            this.lblWorsening.Name = "lblWorsening";
            this.lblWorsening.Text = "Worsening parameter:";
            // 
            // cboWorsening
            // 
            this.cboWorsening.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboWorsening.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorsening.Location = new System.Drawing.Point(12, 75);
            this.cboWorsening.Name = "cboWorsening";
            this.cboWorsening.Size = new System.Drawing.Size(320, 21);
            this.cboWorsening.TabIndex = 1;
            this.cboWorsening.SelectedIndexChanged += new System.EventHandler(this.cboWorsening_SelectedIndexChanged);
            // 
            // lblPrinciples
            // 
            this.lblPrinciples.AutoSize = true;
            this.lblPrinciples.Location = new System.Drawing.Point(12, 105);
            this.lblPrinciples.Name = "lblPrinciples";
            this.lblPrinciples.Text = "Principles:";
            // 
            // lstPrinciples
            // 
            this.lstPrinciples.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPrinciples.IntegralHeight = false;
            this.lstPrinciples.Location = new System.Drawing.Point(12, 123);
            this.lstPrinciples.Name = "lstPrinciples";
            this.lstPrinciples.Size = new System.Drawing.Size(320, 160);
            this.lstPrinciples.TabIndex = 2;
            this.lstPrinciples.SelectedIndexChanged += new System.EventHandler(this.lstPrinciples_SelectedIndexChanged);
            // 
            // MatrixForm
            // 
            this.ClientSize = new System.Drawing.Size(344, 295);
            this.Controls.Add(this.lblImproving);
            this.Controls.Add(this.cboImproving);
            this.Controls.Add(this.lblWorsening);
            this.Controls.Add(this.cboWorsening);
            this.Controls.Add(this.lblPrinciples);
            this.Controls.Add(this.lstPrinciples);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "MatrixForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Contradiction Matrix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblImproving;
        private System.Windows.Forms.ComboBox cboImproving;
        private System.Windows.Forms.Label lblWorsening;
        private System.Windows.Forms.ComboBox cboWorsening;
        private System.Windows.Forms.Label lblPrinciples;
        private System.Windows.Forms.ListBox lstPrinciples;
    }
}
