// Stands in for RibbonPanel of the outside ribbon library: a titled block of items on a tab. Drawn by the
// Ribbon as columns of ToolStrip rows over a caption label.
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonPanel
    {
        #region Fields
        private string text = string.Empty;
        private bool visible = true;

        internal RibbonTab Owner;
        internal Control view;
        internal Label caption;
        #endregion

        #region Constructor
        public RibbonPanel()
        {
            Items = new RibbonCollection<RibbonItem>(null, items_Changed);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonItem> Items { get; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (caption != null)
                {
                    caption.Text = value;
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

        public Image Image { get; set; }

        public bool ButtonMoreVisible { get; set; } = true;

        public bool ButtonMoreEnabled { get; set; } = true;

        public RibbonPanelFlowDirection FlowsTo { get; set; }
        #endregion

        #region Event handlers
        private void items_Changed()
        {
            Owner?.Owner?.ResetTab(Owner);
        }
        #endregion
    }
}
