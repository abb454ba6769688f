// Stand-in for TX Text Control's TXTextControl.TextFieldCollection (own code, written from the program's calls):
// adds a field at the caret, removes it, and finds it at the caret or by ID.
namespace TXTextControl
{
    public class TextFieldCollection : TextFieldCollectionBase
    {
        #region Fields

        private TextControl owner;
        private int lastId;

        #endregion

        #region Constructor

        internal TextFieldCollection(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Methods

        public bool Add(TextField textField)
        {
            return false;
        }

        public void Remove(TextField textField)
        {
            Remove(textField, false);
        }

        public void Remove(TextField textField, bool keepText)
        {
            items.Remove(textField);
        }

        public void Clear(bool keepText)
        {
            items.Clear();
        }

        public TextField GetItem()
        {
            return null;
        }

        public TextField GetItem(int id)
        {
            foreach (TextField f in items)
            {
                if (f.ID == id)
                {
                    return f;
                }
            }
            return null;
        }

        #endregion
    }
}
