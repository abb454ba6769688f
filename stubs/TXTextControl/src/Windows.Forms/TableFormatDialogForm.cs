// Part of the stand-in for TX Text Control (own code): the small dialog TextControl.TableFormatDialog opens for
// the vertical alignment of the table cell at the caret.
using System.Windows.Forms;

namespace TXTextControl.Windows.Forms
{
    public class TableFormatDialogForm : Form
    {
        private ComboBox cmbAlignment;

        public TableFormatDialogForm(VerticalAlignment alignment)
        {
            Text = "Table Properties";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(240, 80);
            cmbAlignment = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 10, Width = 220 };
            cmbAlignment.Items.AddRange(new object[] { VerticalAlignment.InlineTop, VerticalAlignment.InlineMiddle, VerticalAlignment.InlineBottom });
            cmbAlignment.SelectedItem = alignment;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 70, Top = 45 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 155, Top = 45 };
            Controls.AddRange(new Control[] { cmbAlignment, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return (VerticalAlignment)cmbAlignment.SelectedItem; }
        }
    }
}
