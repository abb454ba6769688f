// Stands in for the Ribbon control of the outside ribbon library (namespace System.Windows.Forms), drawn with
// plain WinForms controls: a header ToolStrip (the orb menu button, the quick access toolbar, one button per
// visible tab) and under it the panels of the active tab, each a row of columns of ToolStrip rows over its
// caption. A tab's panels are made the first time the tab is shown. Minimized folds the ribbon to its header.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    public class Ribbon : Control
    {
        #region Fields
        private const string RowTag = "row";

        private readonly ToolStrip header;
        private readonly ToolStripDropDownButton orb;
        private readonly ToolStripDropDownButton quickMenu;
        private RibbonTab activeTab;
        private bool minimized;
        private int expandedHeight;
        private string orbText = string.Empty;
        private Image orbImage;
        private RibbonTheme themeColor;
        #endregion

        #region Events
        public event EventHandler ActiveTabChanged;
        #endregion

        #region Constructor
        public Ribbon()
        {
            Tabs = new RibbonCollection<RibbonTab>(tabs_Added, ResetHeader);
            OrbDropDown = new RibbonOrbDropDown();
            QuickAcessToolbar = new RibbonQuickAccessToolbar(this);

            orb = new ToolStripDropDownButton();
            orb.DropDown = OrbDropDown;
            orb.ForeColor = Color.White;
            orb.BackColor = Color.SteelBlue;
            orb.DropDownOpening += orb_DropDownOpening;
            quickMenu = new ToolStripDropDownButton();
            quickMenu.DropDownOpening += quickMenu_DropDownOpening;

            header = new ToolStrip();
            header.GripStyle = ToolStripGripStyle.Hidden;
            header.Dock = DockStyle.Top;
            header.MouseEnter += child_MouseEnter;
            Controls.Add(header);

            Dock = DockStyle.Top;
            Height = 130;
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonTab> Tabs { get; }

        public RibbonOrbDropDown OrbDropDown { get; }

        public RibbonQuickAccessToolbar QuickAcessToolbar { get; }

        public RibbonTab ActiveTab
        {
            get { return activeTab; }
            set
            {
                if (activeTab != value)
                {
                    activeTab = value;
                    ShowActiveTab();
                    ActiveTabChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>A minimized ribbon shows only its header strip (orb, quick access toolbar, tabs).</summary>
        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (minimized != value)
                {
                    if (value)
                    {
                        expandedHeight = Height;
                    }
                    minimized = value;
                    ShowActiveTab();
                    Height = value ? header.Height : expandedHeight;
                }
            }
        }

        public string OrbText
        {
            get { return orbText; }
            set { orbText = value; orb.Text = value; }
        }

        public Image OrbImage
        {
            get { return orbImage; }
            set { orbImage = value; orb.Image = value; }
        }

        /// <summary>
        /// This is stored but never read, so the orb looks the same for every style, while the
        /// library draws the orb by this style.
        /// </summary>
        public RibbonOrbStyle OrbStyle { get; set; }

        /// <summary>The colour theme: the background of the header strip and the panels.</summary>
        public RibbonTheme ThemeColor
        {
            get { return themeColor; }
            set
            {
                themeColor = value;
                // This only switches the background between white and AliceBlue, while the library
                // changes its whole colour table for the theme.
                BackColor = value == RibbonTheme.White ? Color.White : Color.AliceBlue;
                header.BackColor = BackColor;
            }
        }

        public Font RibbonTabFont { get; set; }

        /// <summary>
        /// This is stored but never applied to the tab buttons, unlike the library, which lays out
        /// its tabs with this margin.
        /// </summary>
        public Padding TabsMargin { get; set; }
        #endregion

        #region Drawing
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ResetHeader();
            ShowActiveTab();
        }

        internal void ResetHeader()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            header.SuspendLayout();
            header.Items.Clear();
            header.Items.Add(orb);
            OrbDropDown.Fill();
            if (QuickAcessToolbar.Visible)
            {
                foreach (RibbonItem item in QuickAcessToolbar.Items)
                {
                    header.Items.Add(item.CreateView(RibbonElementSizeMode.Compact, false));
                }
                quickMenu.DropDownItems.Clear();
                FillMenu(quickMenu.DropDownItems, QuickAcessToolbar.DropDownButtonItems);
                header.Items.Add(quickMenu);
            }
            header.Items.Add(new ToolStripSeparator());
            foreach (RibbonTab tab in Tabs)
            {
                tab.view = new ToolStripButton(tab.Text);
                tab.view.Tag = tab;
                tab.view.Visible = tab.Visible;
                tab.view.Checked = tab == activeTab;
                tab.view.Font = RibbonTabFont ?? Font;
                tab.view.Click += tab_Click;
                header.Items.Add(tab.view);
            }
            header.ResumeLayout();
        }

        /// <summary>Drops the drawn panels of a tab after its panels or items changed; they are made again when shown.</summary>
        internal void ResetTab(RibbonTab tab)
        {
            if (tab.body != null)
            {
                Controls.Remove(tab.body);
                tab.body = null;
            }
            ShowActiveTab();
        }

        private void ShowActiveTab()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.view != null)
                {
                    tab.view.Checked = tab == activeTab;
                }
                if (tab.body != null)
                {
                    tab.body.Visible = tab == activeTab && !minimized;
                }
            }
            if (activeTab != null && activeTab.body == null && !minimized)
            {
                FlowLayoutPanel body = NewFlow(FlowDirection.LeftToRight);
                body.AutoSize = false;
                body.Dock = DockStyle.Fill;
                foreach (RibbonPanel panel in activeTab.Panels)
                {
                    body.Controls.Add(NewPanel(panel));
                }
                activeTab.body = body;
                Controls.Add(body);
                body.BringToFront();
            }
            NameParts(this);
        }

        /// <summary>The drawn parts take the ribbon's name: the one control they stand for is what the form finds under the cursor.</summary>
        private void NameParts(Control parent)
        {
            foreach (Control part in parent.Controls)
            {
                part.Name = Name;
                NameParts(part);
            }
        }

        private Control NewPanel(RibbonPanel panel)
        {
            FlowLayoutPanel box = NewFlow(FlowDirection.TopDown);
            box.BorderStyle = BorderStyle.FixedSingle;
            box.Margin = new Padding(2, 2, 0, 2);
            // Panels keep their full size here and never collapse when the ribbon is too narrow,
            // as the library's panels do.
            FlowLayoutPanel columns = NewFlow(FlowDirection.LeftToRight);
            FlowLayoutPanel column = null;
            foreach (RibbonItem item in panel.Items)
            {
                if (item is RibbonSeparator)
                {
                    column = null;
                    continue;
                }
                IEnumerable<RibbonItem> group = item is RibbonItemGroup g ? g.Items : item is RibbonButtonList l ? l.Buttons : null;
                bool large = group == null && ModeOf(item, false) == RibbonElementSizeMode.Large;
                if (column == null || large || column.Controls.Count == 3)
                {
                    column = NewFlow(FlowDirection.TopDown);
                    columns.Controls.Add(column);
                }
                column.Controls.Add(NewRow(group ?? new[] { item }, group != null));
                if (large)
                {
                    column = null;
                }
            }
            Label caption = new Label();
            caption.AutoSize = false;
            caption.Height = 16;
            caption.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.ForeColor = Color.DimGray;
            caption.Text = panel.Text;
            box.Controls.Add(columns);
            box.Controls.Add(caption);
            box.Visible = panel.Visible;
            panel.view = box;
            panel.caption = caption;
            return box;
        }

        private ToolStrip NewRow(IEnumerable<RibbonItem> items, bool inGroup)
        {
            ToolStrip row = new ToolStrip();
            row.Tag = RowTag;
            row.Dock = DockStyle.None;
            row.GripStyle = ToolStripGripStyle.Hidden;
            row.CanOverflow = false;
            row.Margin = Padding.Empty;
            row.RenderMode = ToolStripRenderMode.System;
            row.BackColor = BackColor;
            row.MouseEnter += child_MouseEnter;
            foreach (RibbonItem item in items)
            {
                row.Items.Add(item.CreateView(ModeOf(item, inGroup), false));
            }
            if (!inGroup && ModeOf(items.First(), false) == RibbonElementSizeMode.Large)
            {
                // a strip does not grow for an image above the text: a large button gets a fixed tall row
                Size size = row.Items[0].GetPreferredSize(Size.Empty);
                row.AutoSize = false;
                row.Size = new Size(size.Width + 8, size.Height + 10);
            }
            UpdateRow(row);
            return row;
        }

        private FlowLayoutPanel NewFlow(FlowDirection direction)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.FlowDirection = direction;
            flow.WrapContents = false;
            flow.AutoSize = true;
            flow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flow.Margin = Padding.Empty;
            flow.MouseEnter += child_MouseEnter;
            return flow;
        }

        /// <summary>Buttons are large unless made Compact or Medium; items of a group are compact.</summary>
        private static RibbonElementSizeMode ModeOf(RibbonItem item, bool inGroup)
        {
            // Each item gets one fixed size mode here, taken from MaxSizeMode and its kind. It
            // never steps down from MaxSizeMode when space runs short, as it does in the library.
            if (item.MaxSizeMode == RibbonElementSizeMode.Compact || item.MaxSizeMode == RibbonElementSizeMode.Medium)
            {
                return item.MaxSizeMode;
            }
            if (inGroup)
            {
                return RibbonElementSizeMode.Compact;
            }
            return item is RibbonButton ? RibbonElementSizeMode.Large : RibbonElementSizeMode.Medium;
        }

        /// <summary>Adds the views of items to a drop-down; the items of a group or list are added one by one.</summary>
        internal static void FillMenu(ToolStripItemCollection target, IEnumerable<RibbonItem> items)
        {
            foreach (RibbonItem item in items)
            {
                if (item is RibbonItemGroup group)
                {
                    FillMenu(target, group.Items);
                }
                else if (item is RibbonButtonList list)
                {
                    FillMenu(target, list.Buttons);
                }
                else
                {
                    target.Add(item.CreateView(RibbonElementSizeMode.Medium, true));
                }
            }
        }

        /// <summary>A panel row is shown only while one of its items is.</summary>
        internal static void UpdateRow(ToolStrip strip)
        {
            if (strip != null && RowTag.Equals(strip.Tag))
            {
                strip.Visible = strip.Items.Cast<ToolStripItem>().Any(i => i.Available);
            }
        }

        /// <summary>The bounds of a drawn item in the client coordinates of its form; empty when not drawn.</summary>
        internal static Rectangle BoundsOf(ToolStripItem item)
        {
            ToolStrip strip = item?.Owner;
            if (strip == null || !strip.IsHandleCreated || !item.Available)
            {
                return Rectangle.Empty;
            }
            Control top = strip.TopLevelControl ?? strip;
            return new Rectangle(top.PointToClient(strip.PointToScreen(item.Bounds.Location)), item.Size);
        }
        #endregion

        #region Event handlers
        private void tabs_Added(RibbonTab tab)
        {
            tab.Owner = this;
            if (activeTab == null)
            {
                activeTab = tab;
            }
        }

        private void tab_Click(object sender, EventArgs e)
        {
            ActiveTab = (RibbonTab)((ToolStripItem)sender).Tag;
        }

        private void orb_DropDownOpening(object sender, EventArgs e)
        {
            OrbDropDown.Fill();
        }

        private void quickMenu_DropDownOpening(object sender, EventArgs e)
        {
            quickMenu.DropDownItems.Clear();
            FillMenu(quickMenu.DropDownItems, QuickAcessToolbar.DropDownButtonItems);
        }

        private void child_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }
        #endregion
    }
}
