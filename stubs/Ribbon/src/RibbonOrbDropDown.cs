// Stands in for the orb (File) menu of the outside ribbon library (Ribbon.OrbDropDown): a drop-down menu
// listing MenuItems, then the OptionItems after a separator. Filled afresh each time it opens.
namespace System.Windows.Forms
{
    public class RibbonOrbDropDown : ToolStripDropDownMenu
    {
        #region Constructor
        public RibbonOrbDropDown()
        {
            MenuItems = new RibbonCollection<RibbonItem>(null, null);
            OptionItems = new RibbonCollection<RibbonItem>(null, null);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonItem> MenuItems { get; }

        public RibbonCollection<RibbonItem> OptionItems { get; }

        public int BorderRoundness { get; set; }
        #endregion

        #region Methods
        internal void Fill()
        {
            Items.Clear();
            Ribbon.FillMenu(Items, MenuItems);
            if (OptionItems.Count > 0)
            {
                Items.Add(new ToolStripSeparator());
                Ribbon.FillMenu(Items, OptionItems);
            }
        }
        #endregion
    }
}
