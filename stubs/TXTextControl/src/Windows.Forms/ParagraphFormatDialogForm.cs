// Part of the stand-in for TX Text Control (own code): the small dialog TextControl.ParagraphFormatDialog opens
// for the left indent (twips) and the alignment of the selected paragraphs.
using System.Windows.Forms;

namespace TXTextControl.Windows.Forms
{
    public class ParagraphFormatDialogForm : Form
    {
        private NumericUpDown numIndent;
        private ComboBox cmbAlignment;

        public ParagraphFormatDialogForm(int leftIndent, HorizontalAlignment alignment)
        {
            Text = "Paragraph";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(240, 110);
            numIndent = new NumericUpDown { Left = 10, Top = 10, Width = 220, Maximum = 20000, Increment = 144, Value = leftIndent };
            cmbAlignment = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 40, Width = 220 };
            cmbAlignment.Items.AddRange(new object[] { HorizontalAlignment.Left, HorizontalAlignment.Center, HorizontalAlignment.Right, HorizontalAlignment.Justify });
            cmbAlignment.SelectedItem = alignment;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 70, Top = 75 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 155, Top = 75 };
            Controls.AddRange(new Control[] { numIndent, cmbAlignment, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int LeftIndent
        {
            get { return (int)numIndent.Value; }
        }

        public HorizontalAlignment Alignment
        {
            get { return (HorizontalAlignment)cmbAlignment.SelectedItem; }
        }
    }
}
