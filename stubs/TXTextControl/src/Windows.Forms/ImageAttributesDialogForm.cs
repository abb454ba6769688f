// Part of the stand-in for TX Text Control (own code): the small dialog TextControl.ImageAttributesDialog opens
// for the scaling (percent) of the image at the caret.
using System.Windows.Forms;

namespace TXTextControl.Windows.Forms
{
    public class ImageAttributesDialogForm : Form
    {
        private NumericUpDown numHorizontal;
        private NumericUpDown numVertical;

        public ImageAttributesDialogForm(int horizontalScaling, int verticalScaling)
        {
            Text = "Image";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(240, 110);
            numHorizontal = new NumericUpDown { Left = 10, Top = 10, Width = 220, Minimum = 1, Maximum = 1000, Value = horizontalScaling };
            numVertical = new NumericUpDown { Left = 10, Top = 40, Width = 220, Minimum = 1, Maximum = 1000, Value = verticalScaling };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 70, Top = 75 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 155, Top = 75 };
            Controls.AddRange(new Control[] { numHorizontal, numVertical, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int HorizontalScaling
        {
            get { return (int)numHorizontal.Value; }
        }

        public int VerticalScaling
        {
            get { return (int)numVertical.Value; }
        }
    }
}
