namespace Id.TRIZ.Shell
{
    partial class frmInsertTable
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
            this.lblRows = new System.Windows.Forms.Label();
            this.numRows = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.numColumns = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(12, 15);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(110, 18);
            this.lblRows.TabIndex = 0;
            this.lblRows.Text = "Number of rows:";
            // 
            // numRows
            // 
            this.numRows.Location = new System.Drawing.Point(128, 12);
            this.numRows.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.Name = "numRows";
            this.numRows.Size = new System.Drawing.Size(60, 20);
            this.numRows.TabIndex = 1;
            this.numRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(12, 41);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(110, 18);
            this.lblColumns.TabIndex = 2;
            this.lblColumns.Text = "Number of columns:";
            // 
            // numColumns
            // 
            this.numColumns.Location = new System.Drawing.Point(128, 38);
            this.numColumns.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new System.Drawing.Size(60, 20);
            this.numColumns.TabIndex = 3;
            this.numColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(32, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(113, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // frmInsertTable
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(200, 107);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numColumns);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.numRows);
            this.Controls.Add(this.lblRows);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInsertTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Table";
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.NumericUpDown numRows;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.NumericUpDown numColumns;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
