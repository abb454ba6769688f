// Stands in for the enum RibbonOrbStyle of the outside ribbon library: the look of the orb button.
namespace System.Windows.Forms
{
    public enum RibbonOrbStyle
    {
        Office_2010
    }
}
