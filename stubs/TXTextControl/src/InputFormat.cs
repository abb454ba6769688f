// Stand-in for TX Text Control's TXTextControl.InputFormat (own code, written from the program's calls): the
// character and paragraph formatting at the caret of a TextControl.
using System;

namespace TXTextControl
{
    public class InputFormat
    {
        #region Fields

        private TextControl owner;

        #endregion

        #region Constructor

        internal InputFormat(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public bool? Underline { get; set; }
        public bool? Strikeout { get; set; }
        public bool? Subscript { get; set; }
        public bool? Superscript { get; set; }
        public bool? LeftAligned { get; set; }
        public bool? Centered { get; set; }
        public bool? RightAligned { get; set; }
        public bool? Justified { get; set; }
        public bool? BulletedList { get; set; }
        public bool? StructuredList { get; set; }
        public char? BulletCharacter { get; set; }
        public NumberFormat StructuredListFormat { get; set; }
        public string FontFamily { get; set; }
        public int FontSize { get; set; }

        #endregion

        #region Methods

        public string[] GetFontSizes()
        {
            return new string[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" };
        }

        #endregion
    }
}
