// Stands in for the enum RibbonArrowDirection of the outside ribbon library: the direction a drop-down arrow points.
namespace System.Windows.Forms
{
    public enum RibbonArrowDirection
    {
        Left,
        Right
    }
}
