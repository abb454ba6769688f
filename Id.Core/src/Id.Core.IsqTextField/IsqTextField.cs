using TXTextControl;

namespace Id.Core.IsqTextField
{
    /// <summary>
    /// Watches the topic fields (type "topic") of a text control: raises IsqTextFieldEntered when the caret moves
    /// into one and IsqTextFieldClicked when one is clicked.
    /// </summary>
    public class IsqTextField : BaseTextField.BaseTextField
    {
        #region Events

        public event IsqtextFieldtHandler IsqTextFieldClicked;
        public event IsqtextFieldtHandler IsqTextFieldEntered;

        #endregion

        #region Constructor

        public IsqTextField(TextControl textControl) : base(textControl)
        {
            WatchTextControl();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set after the host has moved the caret itself: the next topic entered raises no IsqTextFieldEntered,
        /// and Cancel goes back to false.
        /// </summary>
        public bool Cancel { get; set; }

        #endregion

        #region Methods

        public void SelectIsqTextField(TextField tf)
        {
            SelectField(textControl, tf, false);
        }

        protected override bool IsOwnField(TextField tf)
        {
            return GetTextFieldType(tf) == TextFieldType.Topic.ToString().ToLower();
        }

        protected override void OnFieldEntered(TextField tf)
        {
            if (Cancel)
            {
                Cancel = false;
                return;
            }
            if (IsqTextFieldEntered != null)
            {
                IsqTextFieldEntered(this, new IsqTextFieldEventArgs(tf));
            }
        }

        protected override void OnFieldClicked(TextField tf)
        {
            if (IsqTextFieldClicked != null)
            {
                IsqTextFieldClicked(this, new IsqTextFieldEventArgs(tf));
            }
        }

        #endregion
    }
}
