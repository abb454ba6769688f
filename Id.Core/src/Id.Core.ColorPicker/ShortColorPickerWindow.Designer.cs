namespace Id.Core.ColorPicker
{
    partial class ShortColorPickerWindow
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
            this.colorPicker1 = new Id.Core.ColorPicker.ColorPicker(ShortColors);
            this.SuspendLayout();
            // 
            // colorPicker1
            // 
            this.colorPicker1.Location = new System.Drawing.Point(0, 0);
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.ColorSelected += new Id.Core.ColorPicker.ColorPicker.colorSelected(this.colorPicker1_ColorSelected);
            // 
            // ShortColorPickerWindow
            // 
            this.Controls.Add(this.colorPicker1);
            this.Name = "ShortColorPickerWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.ShortColorPickerWindow_Deactivate);
            this.ResumeLayout(false);

        }

        #endregion

        private Id.Core.ColorPicker.ColorPicker colorPicker1;
    }
}
