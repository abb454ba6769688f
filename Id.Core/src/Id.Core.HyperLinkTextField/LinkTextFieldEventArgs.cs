using System;
using TXTextControl;

namespace Id.Core.HyperLinkTextField
{
    /// <summary>
    /// The hyperlink field, its address, the type "hyperlink" and the id its Name holds, if any.
    /// </summary>
    public class LinkTextFieldEventArgs : EventArgs
    {
        public LinkTextFieldEventArgs(HypertextLink link)
        {
            this.TextField = link;
            this.Url = link.Target;
            this.Type = BaseTextField.BaseTextField.TextFieldType.Hyperlink.ToString().ToLower();
            this.Id = BaseTextField.BaseTextField.GetTextFieldAttrValue(link, "id");
        }

        public TextField TextField { get; private set; }

        public string Url { get; private set; }

        public string Type { get; private set; }

        public string Id { get; private set; }
    }
}
