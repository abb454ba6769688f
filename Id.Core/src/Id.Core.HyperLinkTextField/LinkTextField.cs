/*
 * A BaseTextField that watches the hyperlinks of a text control, with a type test as its field
 * filter. The constructor passes the control to the base and then calls WatchTextControl. The
 * casts to HypertextLink in the OnField overrides hold only for fields that IsOwnField accepts;
 * any other TextField passed to them throws InvalidCastException.
 */
using TXTextControl;

namespace Id.Core.HyperLinkTextField
{
    /// <summary>
    /// Watches the hyperlinks of a text control (its HypertextLink fields): raises HyperLinkEntered when the caret
    /// moves into one, HyperLinkClicked and HyperLinkDoubleClicked when it is clicked or double-clicked.
    /// </summary>
    public class LinkTextField : BaseTextField.BaseTextField
    {
        #region Events

        public event LinkTextFieldEventHandler HyperLinkClicked;
        public event LinkTextFieldEventHandler HyperLinkDoubleClicked;
        public event LinkTextFieldEventHandler HyperLinkEntered;

        #endregion

        #region Constructor

        public LinkTextField(TextControl textControl) : base(textControl)
        {
            WatchTextControl();
        }

        #endregion

        #region Methods

        protected override bool IsOwnField(TextField tf)
        {
            // Only the runtime type decides here; no attribute of the field is read.
            return tf is HypertextLink;
        }

        /// <summary>
        /// Raised only when there are subscribers, with the link wrapped in a new
        /// LinkTextFieldEventArgs.
        /// </summary>
        protected override void OnFieldEntered(TextField tf)
        {
            if (HyperLinkEntered != null)
            {
                HyperLinkEntered(this, new LinkTextFieldEventArgs((HypertextLink)tf));
            }
        }

        protected override void OnFieldClicked(TextField tf)
        {
            if (HyperLinkClicked != null)
            {
                HyperLinkClicked(this, new LinkTextFieldEventArgs((HypertextLink)tf));
            }
        }

        protected override void OnFieldDoubleClicked(TextField tf)
        {
            if (HyperLinkDoubleClicked != null)
            {
                HyperLinkDoubleClicked(this, new LinkTextFieldEventArgs((HypertextLink)tf));
            }
        }

        #endregion
    }
}
