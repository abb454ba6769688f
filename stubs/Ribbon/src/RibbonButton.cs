// Stands in for RibbonButton of the outside ribbon library: a button on a panel, on the quick access toolbar
// or in a drop-down. Drawn as a ToolStripButton, a ToolStripDropDownButton (Style DropDown), a
// ToolStripSplitButton (Style SplitDropDown) or, in a drop-down, a ToolStripMenuItem. Its drop-down items are
// made afresh each time the drop-down opens, after DropDownShowing, so changes made by that event show.
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonButton : RibbonItem
    {
        #region Fields
        private Image smallImage;
        #endregion

        #region Events
        public event EventHandler DropDownShowing;
        #endregion

        #region Constructors
        public RibbonButton()
        {
            DropDownItems = new RibbonCollection<RibbonItem>(item => item.OwnerItem = this, null);
        }

        public RibbonButton(string text) : this()
        {
            Text = text;
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonItem> DropDownItems { get; }

        public Image SmallImage
        {
            get { return smallImage; }
            set { smallImage = value; UpdateView(); }
        }

        public RibbonButtonStyle Style { get; set; }

        public RibbonElementSizeMode MinSizeMode { get; set; }

        public RibbonArrowDirection DropDownArrowDirection { get; set; }

        public string AltKey { get; set; }
        #endregion

        #region Views
        internal override ToolStripItem NewView()
        {
            bool dropDown = Style == RibbonButtonStyle.DropDown || Style == RibbonButtonStyle.SplitDropDown;
            ToolStripDropDownItem view;
            if (viewInMenu)
            {
                view = new ToolStripMenuItem();
                if (!dropDown)
                {
                    return view;
                }
            }
            else if (Style == RibbonButtonStyle.DropDown)
            {
                view = new ToolStripDropDownButton();
            }
            else if (Style == RibbonButtonStyle.SplitDropDown)
            {
                view = new ToolStripSplitButton();
            }
            else
            {
                return new ToolStripButton();
            }
            FillDropDown(view);
            view.DropDownOpening += view_DropDownOpening;
            return view;
        }

        internal override Image ViewImage()
        {
            if (viewMode == RibbonElementSizeMode.Large && !viewInMenu)
            {
                return Image ?? SmallImage;
            }
            return SmallImage ?? Image;
        }

        private void FillDropDown(ToolStripDropDownItem view)
        {
            view.DropDownItems.Clear();
            Ribbon.FillMenu(view.DropDownItems, DropDownItems);
            if (view.DropDown is ToolStripDropDownMenu menu)
            {
                menu.ShowImageMargin = DrawIconsBar;
            }
        }
        #endregion

        #region Event handlers
        private void view_DropDownOpening(object sender, EventArgs e)
        {
            DropDownShowing?.Invoke(this, EventArgs.Empty);
            FillDropDown((ToolStripDropDownItem)sender);
        }
        #endregion
    }
}
