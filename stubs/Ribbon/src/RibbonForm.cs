// Stands in for RibbonForm of the outside ribbon library: the form a ribbon sits on. Here a plain Form;
// the Ribbon control docks itself at its top.
namespace System.Windows.Forms
{
    public class RibbonForm : Form
    {
    }
}
