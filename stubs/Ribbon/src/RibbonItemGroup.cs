// Stands in for RibbonItemGroup of the outside ribbon library: items drawn side by side in one row of a panel.
namespace System.Windows.Forms
{
    public class RibbonItemGroup : RibbonItem
    {
        #region Constructor
        public RibbonItemGroup()
        {
            Items = new RibbonCollection<RibbonItem>(item => item.OwnerItem = this, null);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonItem> Items { get; }

        public bool DrawBackground { get; set; } = true;
        #endregion
    }
}
