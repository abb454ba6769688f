// Stand-in for TX Text Control's TXTextControl.TextField (own code, written from the program's calls): a named
// range of text in a TextControl that keeps its place while the text around it is edited.
using System;

namespace TXTextControl
{
    public class TextField
    {
        #region Fields

        private TextControl owner;
        private string text = string.Empty;
        private string name = string.Empty;
        private int id;
        private bool editable = true;
        private bool deleteable = true;
        internal int start;
        internal int length;

        #endregion

        #region Constructor

        public TextField()
        {
        }

        public TextField(string text)
        {
            this.text = text;
        }

        #endregion

        #region Properties

        internal TextControl Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Text
        {
            get { return owner == null ? text : owner.Text.Substring(start, length); }
            set
            {
                text = TextControl.Normalize(value);
                if (owner != null)
                {
                    TextControl tx = owner;
                    int selStart = tx.SelectionStart;
                    int selLength = tx.SelectionLength;
                    tx.Edit(start, length, () =>
                    {
                        tx.Select(start, length);
                        tx.SelectedText = text;
                    });
                    // A field whose text is emptied is gone, as when its text is deleted.
                    if (owner != null)
                    {
                        length = text.Length;
                    }
                    tx.Select(Math.Min(selStart, tx.TextLength), 0);
                }
            }
        }

        /// <summary>
        /// 1-based text position of the field's first character.
        /// </summary>
        public int Start
        {
            get { return start + 1; }
        }

        public int Length
        {
            get { return owner == null ? text.Length : length; }
        }

        public bool Editable
        {
            get { return editable; }
            set
            {
                bool locks = editable && !value;
                editable = value;
                // A field locked again after a write stands locked in the state an undo or redo returns to. The unlock
                // before the write is not taken in, so an undo of the write returns to the field as locked as it was.
                if (locks && owner != null)
                {
                    owner.TakeSnapshot();
                }
            }
        }

        public bool Deleteable
        {
            get { return deleteable; }
            set { deleteable = value; }
        }

        #endregion

        #region Methods

        public void ScrollTo()
        {
            if (owner != null)
            {
                owner.Select(start, 0);
                owner.ScrollToCaret();
            }
        }

        #endregion
    }
}
