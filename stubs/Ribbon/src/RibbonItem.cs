// Stands in for RibbonItem of the outside ribbon library: the base of everything placed on a ribbon panel,
// in a drop-down or on the quick access toolbar. An item is drawn by a plain ToolStripItem (its view), which
// the Ribbon makes when the item comes on screen; the item keeps that view up to date and raises its own
// events from the view's events. It can be data bound like a control (DataBindings).
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    public class RibbonItem : Component, IBindableComponent
    {
        #region Nested types
        public enum RibbonItemTextAlignment
        {
            Center,
            Left
        }
        #endregion

        #region Fields
        private string text = string.Empty;
        private bool enabled = true;
        private bool visible = true;
        private bool isChecked;
        private string toolTip;
        private string toolTipTitle;
        private Image image;
        private RibbonItemTextAlignment textAlignment;
        private ControlBindingsCollection dataBindings;
        private BindingContext bindingContext;

        internal ToolStripItem view;
        internal RibbonElementSizeMode viewMode;
        internal bool viewInMenu;
        internal RibbonItem OwnerItem;
        #endregion

        #region Events
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseEnter;
        #endregion

        #region Properties
        public string Text
        {
            get { return text; }
            set { text = value; UpdateView(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateView(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; UpdateView(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    UpdateView();
                    OnCheckedChanged();
                }
            }
        }

        public object Tag { get; set; }

        public string Value { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; UpdateView(); }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value; UpdateView(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; UpdateView(); }
        }

        public RibbonElementSizeMode MaxSizeMode { get; set; } = RibbonElementSizeMode.Large;

        public RibbonItemTextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; UpdateView(); }
        }

        /// <summary>Whether the item's own drop-down keeps a margin for images.</summary>
        public bool DrawIconsBar { get; set; } = true;

        /// <summary>Where the item is drawn, in the client coordinates of the form; empty while it is not shown.</summary>
        public Rectangle Bounds
        {
            get { return Ribbon.BoundsOf(view); }
        }

        public ControlBindingsCollection DataBindings
        {
            get { return dataBindings ?? (dataBindings = new ControlBindingsCollection(this)); }
        }

        public BindingContext BindingContext
        {
            get { return bindingContext ?? (bindingContext = new BindingContext()); }
            set { bindingContext = value; }
        }
        #endregion

        #region Methods
        public void RedrawItem()
        {
            UpdateView();
            view?.Invalidate();
        }

        /// <summary>Makes the view that draws this item, in a panel row (mode) or in a drop-down menu.</summary>
        internal ToolStripItem CreateView(RibbonElementSizeMode mode, bool inMenu)
        {
            viewMode = mode;
            viewInMenu = inMenu;
            view = NewView();
            if (view is ToolStripSplitButton split)
            {
                split.ButtonClick += view_Click;
            }
            else
            {
                view.Click += view_Click;
            }
            view.MouseDown += view_MouseDown;
            view.MouseEnter += view_MouseEnter;
            UpdateView();
            return view;
        }

        internal virtual ToolStripItem NewView()
        {
            return new ToolStripLabel();
        }

        internal virtual Image ViewImage()
        {
            return Image;
        }

        internal virtual void UpdateView()
        {
            if (view == null)
            {
                return;
            }
            view.Text = Text;
            view.Enabled = Enabled;
            view.Visible = Visible;
            string tip = string.Join("\n", new[] { ToolTipTitle, ToolTip }.Where(s => !string.IsNullOrEmpty(s)));
            view.ToolTipText = tip.Length > 0 ? tip : null;
            if (!(view is ToolStripControlHost))
            {
                view.Image = ViewImage();
                view.TextAlign = TextAlignment == RibbonItemTextAlignment.Left || viewInMenu ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                if (viewMode == RibbonElementSizeMode.Large && !viewInMenu)
                {
                    view.ImageScaling = ToolStripItemImageScaling.None;
                    view.TextImageRelation = TextImageRelation.ImageAboveText;
                }
                view.DisplayStyle = viewMode == RibbonElementSizeMode.Compact && !viewInMenu && view.Image != null ?
                    ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            }
            if (view is ToolStripButton button)
            {
                button.Checked = Checked;
            }
            else if (view is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = Checked;
            }
            Ribbon.UpdateRow(view.Owner);
        }

        internal virtual void OnCheckedChanged()
        {
        }

        /// <summary>The view was clicked: raises Click; in a combo box's drop-down the item becomes its text.</summary>
        internal virtual void ViewClicked()
        {
            Click?.Invoke(this, EventArgs.Empty);
            (OwnerItem as RibbonComboBox)?.Choose(this);
        }
        #endregion

        #region Event handlers
        private void view_Click(object sender, EventArgs e)
        {
            ViewClicked();
        }

        private void view_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        private void view_MouseEnter(object sender, EventArgs e)
        {
            MouseEnter?.Invoke(this, new MouseEventArgs(Control.MouseButtons, 0, 0, 0, 0));
        }
        #endregion
    }
}
