// Stand-in for TX Text Control's TXTextControl.TextFieldEventArgs (own code, written from the program's calls).
using System;

namespace TXTextControl
{
    public class TextFieldEventArgs : EventArgs
    {
        private TextField textField;

        public TextFieldEventArgs(TextField textField)
        {
            this.textField = textField;
        }

        public TextField TextField
        {
            get { return textField; }
        }
    }
}
