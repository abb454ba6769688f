// Stands in for the enum RibbonTheme of the outside ribbon library: the colour theme.
namespace System.Windows.Forms
{
    public enum RibbonTheme
    {
        Blue
    }
}
