// Part of the stand-in for TX Text Control (own code): the find and replace window that TextControl.Find() and
// TextControl.Replace() open.
using System;
using System.Windows.Forms;

namespace TXTextControl.Windows.Forms
{
    public class FindReplaceDialogForm : Form
    {
        #region Fields

        private TextControl textControl;
        private TextBox txtFind;
        private TextBox txtReplace;
        private CheckBox chkMatchCase;

        #endregion

        #region Constructor

        public FindReplaceDialogForm(TextControl textControl, bool replace)
        {
            this.textControl = textControl;
            Text = replace ? "Replace" : "Find";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new System.Drawing.Size(360, replace ? 110 : 80);
            txtFind = new TextBox { Left = 10, Top = 10, Width = 230, Text = textControl.SelectedText };
            txtReplace = new TextBox { Left = 10, Top = 40, Width = 230, Visible = replace };
            chkMatchCase = new CheckBox { Left = 10, Top = replace ? 72 : 42, Width = 200, Text = "Match case" };
            Button btnFind = new Button { Text = "Find Next", Left = 250, Top = 8, Width = 100 };
            Button btnReplace = new Button { Text = "Replace", Left = 250, Top = 38, Width = 100, Visible = replace };
            Button btnReplaceAll = new Button { Text = "Replace All", Left = 250, Top = 68, Width = 100, Visible = replace };
            btnFind.Click += new EventHandler(btnFind_Click);
            btnReplace.Click += new EventHandler(btnReplace_Click);
            btnReplaceAll.Click += new EventHandler(btnReplaceAll_Click);
            Controls.AddRange(new Control[] { txtFind, txtReplace, chkMatchCase, btnFind, btnReplace, btnReplaceAll });
            AcceptButton = btnFind;
        }

        #endregion

        #region Handlers

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (FindNext(textControl.Selection.Start + textControl.Selection.Length) < 0)
            {
                MessageBox.Show(this, "The text was not found.", Text);
            }
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (textControl.Selection.Length > 0 && string.Equals(textControl.SelectedText, txtFind.Text,
                chkMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
            {
                textControl.Selection.Text = txtReplace.Text;
            }
            btnFind_Click(sender, e);
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            int pos = FindNext(0);
            while (pos >= 0 && txtFind.Text.Length > 0)
            {
                textControl.Selection.Text = txtReplace.Text;
                pos = FindNext(pos + txtReplace.Text.Length);
            }
        }

        private int FindNext(int start)
        {
            return textControl.Find(txtFind.Text, start, chkMatchCase.Checked ? FindOptions.MatchCase : FindOptions.None);
        }

        #endregion
    }
}
