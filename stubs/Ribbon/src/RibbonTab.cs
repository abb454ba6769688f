// Stands in for RibbonTab of the outside ribbon library: a tab of the ribbon holding panels. Its header is a
// ToolStripButton in the ribbon's header strip; its panels are drawn when it is the active tab.
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonTab
    {
        #region Fields
        private string text = string.Empty;
        private bool visible = true;

        internal Ribbon Owner;
        internal ToolStripButton view;
        internal Control body;
        #endregion

        #region Constructor
        public RibbonTab()
        {
            Panels = new RibbonCollection<RibbonPanel>(panel => panel.Owner = this, panels_Changed);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonPanel> Panels { get; }

        public string Value { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (view != null)
                {
                    view.Text = value;
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (view != null)
                {
                    view.Visible = value;
                }
            }
        }

        /// <summary>Where the tab's header is drawn, in the client coordinates of the form.</summary>
        public Rectangle Bounds
        {
            get { return Ribbon.BoundsOf(view); }
        }
        #endregion

        #region Event handlers
        private void panels_Changed()
        {
            Owner?.ResetTab(this);
        }
        #endregion
    }
}
