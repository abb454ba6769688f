// Stands in for the quick access toolbar of the outside ribbon library (Ribbon.QuickAcessToolbar): small
// buttons at the left of the ribbon's header strip, followed by a drop-down button listing
// DropDownButtonItems.
namespace System.Windows.Forms
{
    public class RibbonQuickAccessToolbar
    {
        #region Fields
        private readonly Ribbon owner;
        private bool visible = true;
        #endregion

        #region Constructor
        internal RibbonQuickAccessToolbar(Ribbon owner)
        {
            this.owner = owner;
            Items = new RibbonCollection<RibbonItem>(null, owner.ResetHeader);
            DropDownButtonItems = new RibbonCollection<RibbonItem>(null, null);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonItem> Items { get; }

        public RibbonCollection<RibbonItem> DropDownButtonItems { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                owner.ResetHeader();
            }
        }
        #endregion
    }
}
