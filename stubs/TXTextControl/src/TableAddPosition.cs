// Stand-in for the TX Text Control enumeration TXTextControl.TableAddPosition (own code, written from the program's calls).
namespace TXTextControl
{
    public enum TableAddPosition
    {
        Before,
        After,
    }
}
