using System;
using TXTextControl;

namespace Id.Core.DiagramTextField
{
    /// <summary>
    /// The attributes of the diagram field: id (the diagram's id in the launcher), name, type and url.
    /// </summary>
    public class DiagramEventArgs : EventArgs
    {
        public DiagramEventArgs(TextField tf)
        {
            this.Id = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "id");
            this.Name = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "name");
            this.Type = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "type");
            this.Url = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "url");
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public string Type { get; private set; }

        public string Url { get; private set; }
    }
}
