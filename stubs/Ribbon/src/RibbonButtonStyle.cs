// Stands in for the enum RibbonButtonStyle of the outside ribbon library: how a button shows its drop-down items.
namespace System.Windows.Forms
{
    public enum RibbonButtonStyle
    {
        Normal,
        DropDown,
        SplitDropDown,
        DropDownListItem
    }
}
