using System;
using TXTextControl;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The link the hyperlink dialog submits: its field (null for a new link), address and text.
    /// </summary>
    public class SubmitedHyperLinkArgs : EventArgs
    {
        public SubmitedHyperLinkArgs(TextField textField, string target, string text)
        {
            TextField = textField;
            Target = target;
            Text = text;
        }

        public TextField TextField { get; private set; }

        public string Target { get; private set; }

        public string Text { get; private set; }
    }
}
