namespace Id.Core.ColorPicker
{
    partial class ColorPicker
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMore = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnMore
            // 
            this.btnMore.Location = new System.Drawing.Point(4, 106);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(157, 23);
            this.btnMore.TabIndex = 0;
            this.btnMore.Text = "More colors...";
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // ColorPicker
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.btnMore);
            this.Name = "ColorPicker";
            this.Size = new System.Drawing.Size(165, 133);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
