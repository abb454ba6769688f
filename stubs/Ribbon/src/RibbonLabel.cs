// Stands in for RibbonLabel of the outside ribbon library: a line of text on a panel (a ToolStripLabel).
namespace System.Windows.Forms
{
    public class RibbonLabel : RibbonItem
    {
    }
}
