// Stands in for RibbonOrbMenuItem of the outside ribbon library: a button of the orb (File) menu.
namespace System.Windows.Forms
{
    public class RibbonOrbMenuItem : RibbonButton
    {
    }
}
