// Stands in for RibbonSeparator of the outside ribbon library: a line between items; in a drop-down a
// separator with Text is drawn as a heading. On a panel it starts a new column.
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonSeparator : RibbonItem
    {
        #region Views
        internal override ToolStripItem NewView()
        {
            if (string.IsNullOrEmpty(Text))
            {
                return new ToolStripSeparator();
            }
            ToolStripLabel heading = new ToolStripLabel();
            heading.Font = new Font(SystemFonts.MenuFont, FontStyle.Bold);
            return heading;
        }
        #endregion
    }
}
