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

        /// <summary>
        /// Puts the field's text in place of the selection and makes it a field. Refused (false) when the caret
        /// is inside another field or the field already belongs to a control.
        /// </summary>
        public bool Add(TextField textField)
        {
            int start = owner.SelectionStart;
            if (textField.Owner != null || GetItem() != null)
            {
                return false;
            }
            string text = textField.Text;
            owner.Edit(start, owner.SelectionLength, () => owner.SelectedText = text);
            textField.start = start;
            textField.length = text.Length;
            textField.Owner = owner;
            Adopt(textField);
            owner.TakeSnapshot();
            return true;
        }

        /// <summary>
        /// Takes the field out of the collection; its text stays.
        /// </summary>
        public void Remove(TextField textField)
        {
            Remove(textField, true);
        }

        /// <summary>
        /// Takes the field out of the collection, keeping or deleting its text.
        /// </summary>
        public void Remove(TextField textField, bool keepText)
        {
            if (textField != null && !items.Contains(textField))
            {
                // A field taken before the document was loaded again is the one at its place with its ID.
                textField = items.Find(f => f.start == textField.start && f.ID == textField.ID);
            }
            if (textField == null)
            {
                return;
            }
            string text = textField.Text;
            int start = textField.start;
            int length = textField.length;
            items.Remove(textField);
            textField.Owner = null;
            textField.Text = text;
            if (!keepText)
            {
                owner.Edit(start, length, () =>
                {
                    owner.Select(start, length);
                    owner.SelectedText = string.Empty;
                });
            }
        }

        public void Clear(bool keepText)
        {
            foreach (TextField f in items.ToArray())
            {
                Remove(f, keepText);
            }
        }

        /// <summary>
        /// The field the caret is inside, or the field whose text a selection starts in (so also one that holds
        /// the whole selection; not one that a selection from its start goes past, as a select-all), or null.
        /// </summary>
        public TextField GetItem()
        {
            owner.Sync();
            int pos = owner.SelectionStart;
            int length = owner.SelectionLength;
            foreach (TextField f in items)
            {
                if ((f.start < pos || (f.start == pos && length > 0 && length <= f.length)) && pos < f.start + f.length)
                {
                    return f;
                }
            }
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

        /// <summary>
        /// Takes a field that already has its place in the text; a field without an ID gets the next one.
        /// </summary>
        internal void Adopt(TextField textField)
        {
            if (textField.ID <= 0 || GetItem(textField.ID) != null)
            {
                textField.ID = lastId + 1;
            }
            lastId = System.Math.Max(lastId, textField.ID);
            items.Add(textField);
        }

        #endregion
    }
}
