// Stand-in for the TX Text Control enumeration TXTextControl.ListType (own code, written from the program's calls).
namespace TXTextControl
{
    public enum ListType
    {
        NotList,
        Bulleted,
        Numbered,
        Structured,
    }
}
