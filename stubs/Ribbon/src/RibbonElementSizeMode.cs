// Stands in for the enum RibbonElementSizeMode of the outside ribbon library: the size an item is drawn in.
namespace System.Windows.Forms
{
    public enum RibbonElementSizeMode
    {
        None,
        Compact,
        Medium,
        Large
    }
}
