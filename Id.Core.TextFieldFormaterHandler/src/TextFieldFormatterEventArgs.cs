/*
 * Carries what one TextFieldFormatter insertion produced to subscribers of
 * TextFieldFormatterCreated: the text or idea, a target, the control's field collection, the RTF
 * template, the type and a field. Only Selected and Field are read-only.
 */
using System;
using static Id.Core.IdObjects.IdObj;
using TXTextControl;

namespace Id.Core.TextFieldFormaterHandler
{
    public class TextFieldFormatterEventArgs : EventArgs
    {
        private Idea idea;
        private string type;
        private string text;
        /// <summary>
        /// Holds the url for most events, Target for idea events and an empty string for dirtitle
        /// and text events.
        /// </summary>
        private string target;
        /// <summary>
        /// Null for hyperlink, dirtitle and text events, which add no TextField.
        /// </summary>
        private TextFieldCollection fields;
        private string rtfTemplate;
        private bool selected;
        private TextField field;


        public TextFieldFormatterEventArgs(string text, string target, TextFieldCollection fields, string rtfTemplate, string type, TextField field)
        {
            this.target = target;
            this.text = text;
            this.fields = fields;
            this.rtfTemplate = rtfTemplate;
            this.type = type;
            this.field = field;

            // Selected is true only for diagram insertions, whichever constructor builds the object,
            // and is fixed once the object is built.
            if (type == "diagram")
            {
                selected = true;
            }
        }

        /// <summary>
        /// Text comes from idea.Title, so a null idea throws NullReferenceException here.
        /// </summary>
        public TextFieldFormatterEventArgs(Idea idea, string target, TextFieldCollection fields, string rtfTemplate, string type, TextField field)
        {
            this.idea = idea;
            this.target = target;
            this.text = idea.Title;
            this.fields = fields;
            this.rtfTemplate = rtfTemplate;
            this.type = type;
            this.field = field;

            if (type == "diagram")
            {
                selected = true;
            }
        }

        public Idea Idea
        {
            get { return idea; }
            set { idea = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public TextFieldCollection Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        public string RtfTemplate
        {
            get { return rtfTemplate; }
            set { rtfTemplate = value; }
        }

        public bool Selected
        {
            get { return selected; }
        }

        /// <summary>
        /// Null for idea, hyperlink, dirtitle and text events; otherwise a copy of the inserted
        /// field that is not added to the control.
        /// </summary>
        public TextField Field
        {
            get { return field; }
        }
    }
}
