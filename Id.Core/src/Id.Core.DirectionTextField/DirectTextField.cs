/*
 * A BaseTextField for the fields whose type matches the lower-cased name of
 * TextFieldType.Direction. The constructor passes the text control to the base and then calls
 * WatchTextControl. IsOwnField and the three OnField overrides are the hooks this class gives the
 * base: one filters the fields, the others raise the matching events. Each event carries a new
 * DirectTextFieldEventArgs that wraps the field.
 */
using TXTextControl;

namespace Id.Core.DirectionTextField
{
    /// <summary>
    /// Watches the direction fields (type "direction") of a text control: raises DirectTextFieldEntered when the
    /// caret moves into one, DirectTextFieldClicked and DirectTextFieldDoubleClicked when one is clicked or
    /// double-clicked.
    /// </summary>
    public class DirectTextField : BaseTextField.BaseTextField
    {
        #region Events

        public event DirectTextFieldtHandler DirectTextFieldClicked;
        public event DirectTextFieldtHandler DirectTextFieldEntered;
        public event DirectTextFieldtHandler DirectTextFieldDoubleClicked;

        #endregion

        #region Constructor

        public DirectTextField(TextControl textControl) : base(textControl)
        {
            WatchTextControl();
        }

        #endregion

        #region Methods

        protected override bool IsOwnField(TextField tf)
        {
            // The enum name is lower-cased before the comparison, so Direction matches only the
            // text "direction".
            return GetTextFieldType(tf) == TextFieldType.Direction.ToString().ToLower();
        }

        /// <summary>
        /// Each event is raised only when it has subscribers; otherwise the notice is dropped.
        /// </summary>
        protected override void OnFieldEntered(TextField tf)
        {
            if (DirectTextFieldEntered != null)
            {
                DirectTextFieldEntered(this, new DirectTextFieldEventArgs(tf));
            }
        }

        protected override void OnFieldClicked(TextField tf)
        {
            if (DirectTextFieldClicked != null)
            {
                DirectTextFieldClicked(this, new DirectTextFieldEventArgs(tf));
            }
        }

        protected override void OnFieldDoubleClicked(TextField tf)
        {
            if (DirectTextFieldDoubleClicked != null)
            {
                DirectTextFieldDoubleClicked(this, new DirectTextFieldEventArgs(tf));
            }
        }

        #endregion
    }
}
