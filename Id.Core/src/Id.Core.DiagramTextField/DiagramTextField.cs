using System.Xml;
using TXTextControl;

namespace Id.Core.DiagramTextField
{
    /// <summary>
    /// Watches the diagram fields (type "diagram") of a text control: raises DiagramFieldEntered when the caret
    /// moves into one, DiagramClicked and DiagramDoubleClicked when one is clicked or double-clicked. SelectDiagram
    /// selects a diagram and raises DiagramEventHandled, on which the host opens it.
    /// </summary>
    public class DiagramTextField : BaseTextField.BaseTextField
    {
        #region Events

        public event DiagranEventHandler DiagramEventHandled;
        public event DiagranEventHandler DiagramDoubleClicked;
        public event DiagranEventHandler DiagramClicked;
        public event DiagranEventHandler DiagramFieldEntered;

        #endregion

        #region Constructor

        public DiagramTextField(TextControl textControl) : base(textControl)
        {
            WatchTextControl();
        }

        #endregion

        #region Methods

        public string GetPfName(TextField tf)
        {
            return GetTextFieldAttrValue(tf, "name");
        }

        public string GetPfUrl(TextField tf)
        {
            return GetTextFieldAttrValue(tf, "url");
        }

        public void SelectDiagram(TextField tf)
        {
            SelectDiagram(tf, textControl, true);
        }

        public void SelectDiagram(TextField tf, TextControl tx)
        {
            SelectDiagram(tf, tx, true);
        }

        /// <summary>
        /// Selects the diagram in tx, scrolling it into view first when scroll is true, and raises
        /// DiagramEventHandled. tf may be a copy of the field (as the formatter hands it over): the field of tx
        /// with the same id is selected.
        /// </summary>
        public void SelectDiagram(TextField tf, TextControl tx, bool scroll)
        {
            string id = GetTextFieldId(tf);
            foreach (TextField f in tx.TextFields)
            {
                if (GetTextFieldId(f) == id)
                {
                    SelectField(tx, f, scroll);
                    break;
                }
            }
            if (DiagramEventHandled != null)
            {
                DiagramEventHandled(this, new DiagramEventArgs(tf));
            }
        }

        /// <summary>
        /// Selects the diagram's text only; the diagram is not opened.
        /// </summary>
        public void SelectDiagramText(TextField tf)
        {
            SelectField(textControl, tf, false);
        }

        /// <summary>
        /// Renames the diagram: the name attribute of the field and the text it shows.
        /// </summary>
        public void UpdateDiagramName(TextField tf, string name)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(tf.Name);
            xdoc.DocumentElement.SetAttribute("name", name);
            tf.Name = xdoc.OuterXml;
            tf.Text = name;
        }

        protected override bool IsOwnField(TextField tf)
        {
            return GetTextFieldType(tf) == TextFieldType.Diagram.ToString().ToLower();
        }

        protected override void OnFieldEntered(TextField tf)
        {
            if (DiagramFieldEntered != null)
            {
                DiagramFieldEntered(this, new DiagramEventArgs(tf));
            }
        }

        protected override void OnFieldClicked(TextField tf)
        {
            if (DiagramClicked != null)
            {
                DiagramClicked(this, new DiagramEventArgs(tf));
            }
        }

        protected override void OnFieldDoubleClicked(TextField tf)
        {
            if (DiagramDoubleClicked != null)
            {
                DiagramDoubleClicked(this, new DiagramEventArgs(tf));
            }
        }

        #endregion
    }
}
