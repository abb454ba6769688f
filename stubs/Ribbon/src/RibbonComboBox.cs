// Stands in for RibbonComboBox of the outside ribbon library: a box showing TextBoxText with a drop-down of
// items (list buttons or hosted controls). Choosing an item, or a hosted control's HostCompleted, makes its
// Text the TextBoxText; with AllowTextEdit the drop-down starts with a text box to type into.
namespace System.Windows.Forms
{
    /// <summary>
    /// Drawn here as a fixed-width ToolStripDropDownButton that shows TextBoxText. Its menu is
    /// rebuilt each time it opens, and when AllowTextEdit is set it starts with a text box whose
    /// text is taken on Enter. The library paints its own box and drop-down instead.
    /// </summary>
    public class RibbonComboBox : RibbonItem
    {
        #region Fields
        private string textBoxText = string.Empty;
        #endregion

        #region Events
        /// <summary>Raised when TextBoxText changes; a binding on TextBoxText listens to it.</summary>
        public event EventHandler TextBoxTextChanged;
        #endregion

        #region Constructor
        public RibbonComboBox()
        {
            DropDownItems = new RibbonCollection<RibbonItem>(item => item.OwnerItem = this, null);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonItem> DropDownItems { get; }

        public bool AllowTextEdit { get; set; } = true;

        public int TextBoxWidth { get; set; } = 120;

        public string TextBoxText
        {
            get { return textBoxText; }
            set
            {
                if (textBoxText != value)
                {
                    textBoxText = value;
                    UpdateView();
                    TextBoxTextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Methods
        internal void Choose(RibbonItem item)
        {
            TextBoxText = item.Text;
            (view as ToolStripDropDownItem)?.HideDropDown();
        }
        #endregion

        #region Views
        internal override ToolStripItem NewView()
        {
            ToolStripDropDownButton view = new ToolStripDropDownButton();
            view.AutoSize = false;
            view.Width = TextBoxWidth + 20;
            FillDropDown(view);
            view.DropDownOpening += view_DropDownOpening;
            return view;
        }

        internal override void UpdateView()
        {
            base.UpdateView();
            if (view != null)
            {
                view.Text = TextBoxText;
                view.DisplayStyle = ToolStripItemDisplayStyle.Text;
                view.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }
        }

        private void FillDropDown(ToolStripDropDownItem view)
        {
            view.DropDownItems.Clear();
            if (AllowTextEdit)
            {
                ToolStripTextBox box = new ToolStripTextBox();
                box.Text = TextBoxText;
                box.KeyDown += box_KeyDown;
                view.DropDownItems.Add(box);
            }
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
            FillDropDown((ToolStripDropDownItem)sender);
        }

        private void box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TextBoxText = ((ToolStripTextBox)sender).Text;
                (view as ToolStripDropDownItem)?.HideDropDown();
            }
        }
        #endregion
    }
}
