using System;
using TXTextControl;

namespace Id.Core.IdeaTextField
{
    /// <summary>
    /// The attributes of the idea field: type, id (the idea's id), url and name (the idea's title).
    /// </summary>
    public class IdeaEventArgs : EventArgs
    {
        public IdeaEventArgs(TextField tf)
        {
            this.Type = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "type");
            this.Id = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "id");
            this.Url = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "url");
            this.Name = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "name");
        }

        public string Type { get; private set; }

        public string Id { get; private set; }

        public string Url { get; private set; }

        public string Name { get; private set; }
    }
}
