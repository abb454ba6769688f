using System;
using TXTextControl;

namespace Id.Core.DirectionTextField
{
    /// <summary>
    /// The attributes of the direction field: DiagramCode is its refid (the launcher's diagram code it was
    /// formulated from), FormulateType its formulatetype, AIText its aitext (the AI answer kept with it, as HTML).
    /// </summary>
    public class DirectTextFieldEventArgs : EventArgs
    {
        public DirectTextFieldEventArgs(TextField tf)
        {
            this.DiagramCode = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "refid");
            this.Id = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "id");
            this.FormulateType = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "formulatetype");
            this.Url = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "url");
            this.AIText = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "aitext");
            this.Type = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "type");
            this.Name = BaseTextField.BaseTextField.GetTextFieldAttrValue(tf, "name");
        }

        public string DiagramCode { get; private set; }

        public string Id { get; private set; }

        public string FormulateType { get; private set; }

        public string Url { get; private set; }

        public string AIText { get; private set; }

        public string Type { get; private set; }

        public string Name { get; private set; }
    }
}
