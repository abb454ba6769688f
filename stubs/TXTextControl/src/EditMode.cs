// Stand-in for the TX Text Control enumeration TXTextControl.EditMode (own code, written from the program's calls).
namespace TXTextControl
{
    public enum EditMode
    {
        Edit = 0,
        ReadOnly = 1,
        ReadAndSelect = 2,
        ReadOnlyNoSelect = 3,
    }
}
