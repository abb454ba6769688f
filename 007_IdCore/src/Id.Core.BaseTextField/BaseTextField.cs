using System.Xml;
using TXTextControl;

namespace Id.Core.BaseTextField
{
    /// <summary>
    /// Reads the attributes of a document object's text field. Each object in the editor is a text field whose
    /// Name is a small XML element, &lt;isqfield name="" id="" url="" type="" .../&gt;, written by
    /// TextFieldFormatter. The methods without a TextField read the field at the control's input position.
    /// </summary>
    public class BaseTextField
    {
        #region TextFieldType

        /// <summary>
        /// Field types; the lower-cased name is the value of the type attribute.
        /// </summary>
        public enum TextFieldType
        {
            Topic,
            topic,
            Diagram,
            diagram,
            Direction,
            Idea,
            IdeaGenerator,
            Picture,
            Hyperlink
        }

        #endregion

        #region Fields

        protected TextControl textControl;

        #endregion

        #region Constructor

        public BaseTextField()
        {
        }

        public BaseTextField(TextControl textControl)
        {
            this.textControl = textControl;
        }

        #endregion

        #region Methods

        public string GetTextFieldType()
        {
            return GetTextFieldType(textControl.TextFields.GetItem());
        }

        public string GetTextFieldType(TextField tf)
        {
            return GetTextFieldAttrValue(tf, "type");
        }

        public string GetTextFieldId()
        {
            return GetTextFieldId(textControl.TextFields.GetItem());
        }

        public string GetTextFieldId(TextField tf)
        {
            return GetTextFieldAttrValue(tf, "id");
        }

        public string GetTextFieldOwner()
        {
            return GetTextFieldOwner(textControl.TextFields.GetItem());
        }

        public string GetTextFieldOwner(TextField tf)
        {
            return GetTextFieldAttrValue(tf, "owner");
        }

        public string GetTextFieldAttribValue(TextField tf, string attr)
        {
            return GetTextFieldAttrValue(tf, attr);
        }

        /// <summary>
        /// The value of an attribute of the field's &lt;isqfield/&gt; Name; empty when there is no field, the
        /// Name is no such XML or the attribute is missing.
        /// </summary>
        public static string GetTextFieldAttrValue(TextField tf, string attr)
        {
            if (tf == null)
            {
                return string.Empty;
            }

            XmlDocument xdoc = new XmlDocument();
            try
            {
                xdoc.LoadXml(tf.Name);
            }
            catch (XmlException)
            {
                return string.Empty;
            }

            return xdoc.DocumentElement.GetAttribute(attr);
        }

        /// <summary>
        /// Selects the field's text in the control, scrolling it into view first when scroll is true.
        /// </summary>
        public static void SelectField(TextControl tx, TextField tf, bool scroll)
        {
            if (tf == null)
            {
                return;
            }

            if (scroll)
            {
                tf.ScrollTo();
            }
            tx.Selection.Start = tf.Start - 1;
            tx.Selection.Length = tf.Length;
        }

        #endregion
    }
}
