// Stand-in for the TX Text Control enumeration TXTextControl.NumberFormat (own code, written from the program's calls).
namespace TXTextControl
{
    public enum NumberFormat
    {
        ArabicNumbers,
        Letters,
        CapitalLetters,
        RomanNumbers,
        CapitalRomanNumbers,
    }
}
