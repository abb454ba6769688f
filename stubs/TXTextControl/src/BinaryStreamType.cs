// Stand-in for the TX Text Control enumeration TXTextControl.BinaryStreamType (own code, written from the program's calls).
namespace TXTextControl
{
    public enum BinaryStreamType
    {
        MSWord,
        InternalFormat,
    }
}
