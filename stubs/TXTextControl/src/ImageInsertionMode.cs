// Stand-in for the TX Text Control enumeration TXTextControl.ImageInsertionMode (own code, written from the program's calls).
namespace TXTextControl
{
    [System.Flags]
    public enum ImageInsertionMode
    {
        AsCharacter = 1,
        MoveWithText = 2,
        FixedOnPage = 4,
    }
}
