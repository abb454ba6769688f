using System;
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

        // The field of this handler's type that the caret last entered.
        private TextField enteredField;

        // True while the listeners of a field entered run.
        private bool entering;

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

        #region Watching

        /// <summary>
        /// Makes a handler of one kind of object field watch its control: the caret entering such a field, a click
        /// and a double click in it call OnFieldEntered, OnFieldClicked and OnFieldDoubleClicked.
        /// </summary>
        protected void WatchTextControl()
        {
            textControl.InputPositionChanged += new EventHandler(textControl_InputPositionChanged);
            textControl.Click += new EventHandler(textControl_Click);
            textControl.DoubleClick += new EventHandler(textControl_DoubleClick);
        }

        /// <summary>
        /// True for the fields this handler is for.
        /// </summary>
        protected virtual bool IsOwnField(TextField tf)
        {
            return false;
        }

        protected virtual void OnFieldEntered(TextField tf)
        {
        }

        protected virtual void OnFieldClicked(TextField tf)
        {
        }

        protected virtual void OnFieldDoubleClicked(TextField tf)
        {
        }

        /// <summary>
        /// The field at the caret when it is one of this handler's, otherwise null.
        /// </summary>
        private TextField GetOwnField()
        {
            TextField tf = textControl.TextFields.GetItem();
            return tf != null && IsOwnField(tf) ? tf : null;
        }

        /// <summary>
        /// Moving the caret within the field entered last enters nothing new; the field counts as entered before
        /// the handler runs, so a handler that selects it does not enter it again.
        /// </summary>
        private void textControl_InputPositionChanged(object sender, EventArgs e)
        {
            // A listener that selects the entered field moves the caret again; that enters nothing new.
            if (entering)
            {
                return;
            }
            TextField tf = GetOwnField();
            TextField last = enteredField;
            enteredField = tf;
            if (tf != null && tf != last)
            {
                entering = true;
                try
                {
                    OnFieldEntered(tf);
                }
                finally
                {
                    entering = false;
                }
            }
        }

        private void textControl_Click(object sender, EventArgs e)
        {
            TextField tf = GetOwnField();
            if (tf != null)
            {
                OnFieldClicked(tf);
            }
        }

        private void textControl_DoubleClick(object sender, EventArgs e)
        {
            TextField tf = GetOwnField();
            if (tf != null)
            {
                OnFieldDoubleClicked(tf);
            }
        }

        #endregion
    }
}
