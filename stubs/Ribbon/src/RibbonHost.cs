// Stands in for RibbonHost of the outside ribbon library: places a control (HostedControl) on a panel or in a
// drop-down, through a ToolStripControlHost. HostCompleted tells the drop-down that a choice was made there.
namespace System.Windows.Forms
{
    public class RibbonHost : RibbonItem
    {
        #region Properties
        public Control HostedControl { get; set; }
        #endregion

        #region Methods
        /// <summary>In a combo box the host's Text becomes the TextBoxText; the drop-down closes.</summary>
        public void HostCompleted()
        {
            (OwnerItem as RibbonComboBox)?.Choose(this);
            (view?.Owner as ToolStripDropDown)?.Close();
        }
        #endregion

        #region Views
        internal override ToolStripItem NewView()
        {
            HostedControl.Visible = true;
            return new ToolStripControlHost(HostedControl);
        }

        internal override void UpdateView()
        {
            if (view != null)
            {
                view.Enabled = Enabled;
                view.Visible = Visible;
            }
        }
        #endregion
    }
}
