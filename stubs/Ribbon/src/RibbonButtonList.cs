// Stands in for RibbonButtonList of the outside ribbon library: a list of buttons, drawn in one row.
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonButtonList : RibbonItem
    {
        #region Constructor
        public RibbonButtonList()
        {
            Buttons = new RibbonCollection<RibbonButton>(item => item.OwnerItem = this, null);
        }
        #endregion

        #region Properties
        public RibbonCollection<RibbonButton> Buttons { get; }

        public RibbonElementSizeMode ButtonsSizeMode { get; set; }

        public bool FlowToBottom { get; set; }

        public Size ItemsSizeInDropwDownMode { get; set; }
        #endregion
    }
}
