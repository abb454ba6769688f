// Stand-in for TX Text Control's TXTextControl.TextFrameEventArgs (own code, written from the program's calls).
using System;

namespace TXTextControl
{
    public class TextFrameEventArgs : EventArgs
    {
        private TextFrame textFrame;

        public TextFrameEventArgs(TextFrame textFrame)
        {
            this.textFrame = textFrame;
        }

        public TextFrame TextFrame
        {
            get { return textFrame; }
        }
    }
}
