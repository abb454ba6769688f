// Stand-in for the TX Text Control enumeration TXTextControl.MeasuringUnit (own code, written from the program's calls).
namespace TXTextControl
{
    public enum MeasuringUnit
    {
        Twips,
        Inch,
        Cm,
    }
}
