// Stand-in for TX Text Control's TXTextControl.TableCellFormat (own code, written from the program's calls).
namespace TXTextControl
{
    public class TableCellFormat
    {
        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.InlineTop;
    }
}
