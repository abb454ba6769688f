// Stand-in for the TX Text Control enumeration TXTextControl.FindOptions (own code, written from the program's calls).
namespace TXTextControl
{
    [System.Flags]
    public enum FindOptions
    {
        None = 0,
        NoMessageBox = 1,
        MatchCase = 2,
        Reverse = 4,
        WholeWord = 8,
    }
}
