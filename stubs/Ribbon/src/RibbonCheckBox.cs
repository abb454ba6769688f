// Stands in for RibbonCheckBox of the outside ribbon library: a check box on a panel (a CheckBox in a
// ToolStripControlHost) or in a drop-down (a checkable ToolStripMenuItem). Every change of Checked raises
// CheckBoxCheckChanged.
namespace System.Windows.Forms
{
    public class RibbonCheckBox : RibbonItem
    {
        #region Events
        public event EventHandler CheckBoxCheckChanged;
        #endregion

        #region Properties
        public string CheckedGroup { get; set; }
        #endregion

        #region Views
        internal override ToolStripItem NewView()
        {
            if (viewInMenu)
            {
                return new ToolStripMenuItem();
            }
            CheckBox box = new CheckBox();
            box.AutoSize = true;
            box.BackColor = System.Drawing.Color.Transparent;
            box.CheckedChanged += box_CheckedChanged;
            return new ToolStripControlHost(box);
        }

        internal override void UpdateView()
        {
            base.UpdateView();
            if (view is ToolStripControlHost host)
            {
                ((CheckBox)host.Control).Checked = Checked;
            }
        }

        internal override void OnCheckedChanged()
        {
            CheckBoxCheckChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void ViewClicked()
        {
            if (viewInMenu)
            {
                Checked = !Checked;
            }
            base.ViewClicked();
        }
        #endregion

        #region Event handlers
        private void box_CheckedChanged(object sender, EventArgs e)
        {
            Checked = ((CheckBox)sender).Checked;
        }
        #endregion
    }
}
