// Stands in for the enum RibbonPanelFlowDirection of the outside ribbon library: the way a panel lays out its items.
namespace System.Windows.Forms
{
    public enum RibbonPanelFlowDirection
    {
        Middle
    }
}
