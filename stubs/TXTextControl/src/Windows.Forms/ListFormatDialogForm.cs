// Part of the stand-in for TX Text Control (own code): the small dialog TextControl.ListFormatDialog opens to
// choose the list type of the selected paragraphs.
using System.Windows.Forms;

namespace TXTextControl.Windows.Forms
{
    public class ListFormatDialogForm : Form
    {
        private ComboBox cmbType;

        public ListFormatDialogForm(ListType type)
        {
            Text = "Bullets and Numbering";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(240, 80);
            cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 10, Width = 220 };
            cmbType.Items.AddRange(new object[] { ListType.NotList, ListType.Bulleted, ListType.Numbered, ListType.Structured });
            cmbType.SelectedItem = type;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 70, Top = 45 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 155, Top = 45 };
            Controls.AddRange(new Control[] { cmbType, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public ListType ListType
        {
            get { return (ListType)cmbType.SelectedItem; }
        }
    }
}
