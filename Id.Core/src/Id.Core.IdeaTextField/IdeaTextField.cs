using TXTextControl;

namespace Id.Core.IdeaTextField
{
    /// <summary>
    /// Watches the idea fields (type "idea") of a text control: raises IdeaEntered when the caret moves into one,
    /// IdeaClicked and IdeaDoubleClicked when one is clicked or double-clicked.
    /// </summary>
    public class IdeaTextField : BaseTextField.BaseTextField
    {
        #region Events

        public event IdeaEventHandler IdeaClicked;
        public event IdeaEventHandler IdeaDoubleClicked;
        public event IdeaEventHandler IdeaEntered;

        #endregion

        #region Constructor

        public IdeaTextField(TextControl textControl) : base(textControl)
        {
            WatchTextControl();
        }

        #endregion

        #region Methods

        public void SelectIdeaText(TextField tf)
        {
            SelectIdeaText(tf, false);
        }

        /// <summary>
        /// Selects the idea field's text, scrolling it into view first when scroll is true.
        /// </summary>
        public void SelectIdeaText(TextField tf, bool scroll)
        {
            SelectField(textControl, tf, scroll);
        }

        protected override bool IsOwnField(TextField tf)
        {
            return GetTextFieldType(tf) == TextFieldType.Idea.ToString().ToLower();
        }

        protected override void OnFieldEntered(TextField tf)
        {
            if (IdeaEntered != null)
            {
                IdeaEntered(this, new IdeaEventArgs(tf));
            }
        }

        protected override void OnFieldClicked(TextField tf)
        {
            if (IdeaClicked != null)
            {
                IdeaClicked(this, new IdeaEventArgs(tf));
            }
        }

        protected override void OnFieldDoubleClicked(TextField tf)
        {
            if (IdeaDoubleClicked != null)
            {
                IdeaDoubleClicked(this, new IdeaEventArgs(tf));
            }
        }

        #endregion
    }
}
