// Stand-in for the TX Text Control enumeration TXTextControl.ViewMode (own code, written from the program's calls).
namespace TXTextControl
{
    public enum ViewMode
    {
        Normal = 0,
        NormalLayout = 1,
        PageView = 2,
        FullScreen = 3,
        Label = 4,
        Draft = 5,
        WebLayout = 6,
        MasterView = 7,
    }
}
