// Part of the stand-in for the Keyoti RapidSpell spell checker: the layout of the spelling dialog.
namespace Keyoti.RapidSpell
{
    partial class SpellDialogForm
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
            this.lblNotInDictionary = new System.Windows.Forms.Label();
            this.txtWord = new System.Windows.Forms.TextBox();
            this.lblSuggestions = new System.Windows.Forms.Label();
            this.lstSuggestions = new System.Windows.Forms.ListBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNotInDictionary
            // 
            this.lblNotInDictionary.AutoSize = true;
            this.lblNotInDictionary.Location = new System.Drawing.Point(12, 9);
            this.lblNotInDictionary.Name = "lblNotInDictionary";
            // 
            // txtWord
            // 
            this.txtWord.Location = new System.Drawing.Point(12, 28);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new System.Drawing.Size(220, 20);
            // 
            // lblSuggestions
            // 
            this.lblSuggestions.AutoSize = true;
            this.lblSuggestions.Location = new System.Drawing.Point(12, 56);
            this.lblSuggestions.Name = "lblSuggestions";
            // 
            // lstSuggestions
            // 
            this.lstSuggestions.Location = new System.Drawing.Point(12, 75);
            this.lstSuggestions.Name = "lstSuggestions";
            this.lstSuggestions.Size = new System.Drawing.Size(220, 121);
            this.lstSuggestions.SelectedIndexChanged += new System.EventHandler(this.lstSuggestions_SelectedIndexChanged);
            this.lstSuggestions.DoubleClick += new System.EventHandler(this.lstSuggestions_DoubleClick);
            // 
            // btnChange
            // 
            this.btnChange.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnChange.Location = new System.Drawing.Point(244, 26);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(90, 24);
            // 
            // btnIgnore
            // 
            this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnIgnore.Location = new System.Drawing.Point(244, 75);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(90, 24);
            // 
            // btnAdd
            // 
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAdd.Location = new System.Drawing.Point(244, 105);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 24);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(244, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 24);
            // 
            // SpellDialogForm
            // 
            this.AcceptButton = this.btnChange;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(346, 208);
            this.Controls.Add(this.lblNotInDictionary);
            this.Controls.Add(this.txtWord);
            this.Controls.Add(this.lblSuggestions);
            this.Controls.Add(this.lstSuggestions);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.Name = "SpellDialogForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNotInDictionary;
        private System.Windows.Forms.TextBox txtWord;
        private System.Windows.Forms.Label lblSuggestions;
        private System.Windows.Forms.ListBox lstSuggestions;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnIgnore;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
    }
}
