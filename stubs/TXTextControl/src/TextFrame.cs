// Stand-in for TX Text Control's TXTextControl.TextFrame (own code, written from the program's calls): a text
// frame; the stand-in's documents hold none.
namespace TXTextControl
{
    public class TextFrame
    {
        public int ID { get; set; }
    }
}
