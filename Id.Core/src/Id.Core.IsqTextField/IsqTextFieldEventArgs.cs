/*
 * Copies five named attributes of a text field into properties with private setters, once at
 * construction.
 */
using System;
using TXTextControl;

namespace Id.Core.IsqTextField
{
    /// <summary>
    /// The attributes of the topic field: url, type, id, name and owner.
    /// </summary>
    public class IsqTextFieldEventArgs : EventArgs
    {
        public IsqTextFieldEventArgs(TextField tf)
        {
            // Each value is read by attribute name through BaseTextField.GetTextFieldAttrValue, so
            // a property holds whatever that method returns for a missing attribute.
            this.Url = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "url");
            this.Type = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "type");
            this.Id = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "id");
            this.Name = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "name");
            this.Owner = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "owner");
        }

        public string Url { get; private set; }

        public string Type { get; private set; }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public string Owner { get; private set; }
    }
}
