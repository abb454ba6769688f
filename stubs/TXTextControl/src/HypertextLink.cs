// Stand-in for TX Text Control's TXTextControl.HypertextLink (own code, written from the program's calls): a text
// field that links to a target address.
namespace TXTextControl
{
    public class HypertextLink : TextField
    {
        #region Fields

        private string target = string.Empty;

        #endregion

        #region Constructors

        public HypertextLink()
        {
        }

        public HypertextLink(string text, string target) : base(text)
        {
            this.target = target;
        }

        #endregion

        #region Properties

        public string Target
        {
            get { return target; }
            set { target = value; }
        }

        #endregion
    }
}
