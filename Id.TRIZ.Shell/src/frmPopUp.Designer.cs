namespace Id.TRIZ.Shell
{
    partial class frmPopUp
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmbFontName = new System.Windows.Forms.ToolStripComboBox();
            this.cmbFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.btnFontGrow = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.btnFontShrink = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.btnBold = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.btnItalic = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.btnUnderline = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.btnCenter = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.btnColor = new Id.Core.ColorPicker.ColorPickerToolStripSplitButton();
            this.btnPaint = new Id.TRIZ.Shell.ToolStripBindableButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbFontName,
            this.cmbFontSize,
            this.btnFontGrow,
            this.btnFontShrink,
            this.btnBold,
            this.btnItalic,
            this.btnUnderline,
            this.btnCenter,
            this.btnColor,
            this.btnPaint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(480, 27);
            this.toolStrip1.TabIndex = 0;
            // 
            // cmbFontName
            // 
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.Size = new System.Drawing.Size(130, 23);
            this.cmbFontName.ToolTipText = "Font";
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(45, 23);
            this.cmbFontSize.ToolTipText = "Font size";
            // 
            // btnFontGrow
            // 
            this.btnFontGrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFontGrow.Name = "btnFontGrow";
            this.btnFontGrow.Tag = "GROW";
            this.btnFontGrow.Text = "A+";
            this.btnFontGrow.ToolTipText = "Grow font";
            // 
            // btnFontShrink
            // 
            this.btnFontShrink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFontShrink.Name = "btnFontShrink";
            this.btnFontShrink.Tag = "SHRINK";
            this.btnFontShrink.Text = "A-";
            this.btnFontShrink.ToolTipText = "Shrink font";
            // 
            // btnBold
            // 
            this.btnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnBold.Name = "btnBold";
            this.btnBold.Tag = "BOLD";
            this.btnBold.Text = "B";
            this.btnBold.ToolTipText = "Bold";
            // 
            // btnItalic
            // 
            this.btnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Tag = "ITALIC";
            this.btnItalic.Text = "I";
            this.btnItalic.ToolTipText = "Italic";
            // 
            // btnUnderline
            // 
            this.btnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Tag = "UNDERLINE";
            this.btnUnderline.Text = "U";
            this.btnUnderline.ToolTipText = "Underline";
            // 
            // btnCenter
            // 
            this.btnCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Tag = "CENTER";
            this.btnCenter.Text = "C";
            this.btnCenter.ToolTipText = "Center";
            // 
            // btnColor
            // 
            this.btnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnColor.Name = "btnColor";
            this.btnColor.Tag = "COLOR";
            this.btnColor.Text = "Color";
            this.btnColor.ToolTipText = "Font color";
            // 
            // btnPaint
            // 
            this.btnPaint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPaint.Name = "btnPaint";
            this.btnPaint.Tag = "PAINT";
            this.btnPaint.Text = "Paint";
            this.btnPaint.ToolTipText = "Copy the formatting";
            // 
            // frmPopUp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 27);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPopUp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Format";
            this.TopMost = true;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripComboBox cmbFontName;
        public System.Windows.Forms.ToolStripComboBox cmbFontSize;
        public Id.TRIZ.Shell.ToolStripBindableButton btnFontGrow;
        public Id.TRIZ.Shell.ToolStripBindableButton btnFontShrink;
        public Id.TRIZ.Shell.ToolStripBindableButton btnBold;
        public Id.TRIZ.Shell.ToolStripBindableButton btnItalic;
        public Id.TRIZ.Shell.ToolStripBindableButton btnUnderline;
        public Id.TRIZ.Shell.ToolStripBindableButton btnCenter;
        public Id.Core.ColorPicker.ColorPickerToolStripSplitButton btnColor;
        public Id.TRIZ.Shell.ToolStripBindableButton btnPaint;
    }
}
