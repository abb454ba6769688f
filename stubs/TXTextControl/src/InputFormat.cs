// Stand-in for TX Text Control's TXTextControl.InputFormat (own code, written from the program's calls): the
// character and paragraph formatting at the caret of a TextControl (font size in twips); it tells bindings
// when the caret moves.
using System;
using System.ComponentModel;
using System.Drawing;

namespace TXTextControl
{
    public class InputFormat : INotifyPropertyChanged
    {
        #region Fields

        private static readonly string[] Names = { "Bold", "Italic", "Underline", "Strikeout", "Subscript", "Superscript",
            "LeftAligned", "Centered", "RightAligned", "Justified", "BulletedList", "StructuredList", "FontFamily", "FontSize" };
        private TextControl owner;
        private char? bulletCharacter;
        private NumberFormat structuredListFormat = NumberFormat.ArabicNumbers;
        private bool justified;

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        // Mono's bindings follow a source only through its <Property>Changed events.
        public event EventHandler BoldChanged;
        public event EventHandler ItalicChanged;
        public event EventHandler UnderlineChanged;
        public event EventHandler StrikeoutChanged;
        public event EventHandler SubscriptChanged;
        public event EventHandler SuperscriptChanged;
        public event EventHandler LeftAlignedChanged;
        public event EventHandler CenteredChanged;
        public event EventHandler RightAlignedChanged;
        public event EventHandler JustifiedChanged;
        public event EventHandler BulletedListChanged;
        public event EventHandler StructuredListChanged;
        public event EventHandler FontFamilyChanged;
        public event EventHandler FontSizeChanged;

        #endregion

        #region Constructor

        internal InputFormat(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public bool? Bold
        {
            get { return owner.Selection.Bold; }
            set { owner.Selection.Bold = value == true; Changed(); }
        }

        public bool? Italic
        {
            get { return owner.Selection.Italic; }
            set { owner.Selection.Italic = value == true; Changed(); }
        }

        public bool? Underline
        {
            get { return owner.Selection.Underline != FontUnderlineStyle.None; }
            set { owner.Selection.Underline = value == true ? FontUnderlineStyle.Single : FontUnderlineStyle.None; Changed(); }
        }

        public bool? Strikeout
        {
            get { return owner.Selection.Strikeout; }
            set { owner.Selection.Strikeout = value == true; Changed(); }
        }

        public bool? Subscript
        {
            get { return owner.SelectionCharOffset < 0; }
            set { owner.SelectionCharOffset = value == true ? -3 : 0; Changed(); }
        }

        public bool? Superscript
        {
            get { return owner.SelectionCharOffset > 0; }
            set { owner.SelectionCharOffset = value == true ? 3 : 0; Changed(); }
        }

        public bool? LeftAligned
        {
            get { return owner.Selection.ParagraphFormat.Alignment == HorizontalAlignment.Left && !justified; }
            set { if (value == true) { Align(HorizontalAlignment.Left); } }
        }

        public bool? Centered
        {
            get { return owner.Selection.ParagraphFormat.Alignment == HorizontalAlignment.Center; }
            set { Align(value == true ? HorizontalAlignment.Center : HorizontalAlignment.Left); }
        }

        public bool? RightAligned
        {
            get { return owner.Selection.ParagraphFormat.Alignment == HorizontalAlignment.Right; }
            set { Align(value == true ? HorizontalAlignment.Right : HorizontalAlignment.Left); }
        }

        /// <summary>
        /// RichTextBox has no justified text; it is shown left aligned and remembered.
        /// </summary>
        public bool? Justified
        {
            get { return justified; }
            set
            {
                Align(HorizontalAlignment.Left);
                justified = value == true;
                Changed();
            }
        }

        public bool? BulletedList
        {
            get { return owner.SelectionBullet; }
            set
            {
                owner.SelectionBullet = value == true;
                if (value == true)
                {
                    owner.SelectionNumbered = false;
                }
                Changed();
            }
        }

        public bool? StructuredList
        {
            get { return owner.SelectionNumbered; }
            set
            {
                owner.SelectionNumbered = value == true;
                if (value == true)
                {
                    owner.SelectionBullet = false;
                }
                Changed();
            }
        }

        public char? BulletCharacter
        {
            get { return owner.SelectionBullet ? (bulletCharacter ?? '\u2022') : (char?)null; }
            set
            {
                bulletCharacter = value;
                BulletedList = value != null;
            }
        }

        public NumberFormat StructuredListFormat
        {
            get { return structuredListFormat; }
            // The format is only stored and read back; it is never passed to the control, so every
            // structured list shows the same numbering. In TX Text Control, this value sets how
            // the list is numbered.
            set
            {
                structuredListFormat = value;
                StructuredList = true;
            }
        }

        public string FontFamily
        {
            get { return owner.Selection.FontName; }
            set
            {
                if (!string.IsNullOrEmpty(value) && value != FontFamily)
                {
                    owner.Selection.FontName = value;
                    Changed();
                }
            }
        }

        /// <summary>
        /// The font size in twips.
        /// </summary>
        public int FontSize
        {
            get { return owner.Selection.FontSize; }
            set
            {
                if (value > 0 && value != FontSize)
                {
                    owner.Selection.FontSize = value;
                    Changed();
                }
            }
        }

        #endregion

        #region Methods

        public string[] GetFontSizes()
        {
            return new string[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };
        }

        /// <summary>
        /// Tells bindings that the values at the caret may have changed.
        /// </summary>
        internal void Refresh()
        {
            Changed();
        }

        private void Align(HorizontalAlignment alignment)
        {
            justified = false;
            owner.Selection.ParagraphFormat.Alignment = alignment;
            Changed();
        }

        private void Changed()
        {
            if (PropertyChanged != null)
            {
                foreach (string name in Names)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            Raise(BoldChanged);
            Raise(ItalicChanged);
            Raise(UnderlineChanged);
            Raise(StrikeoutChanged);
            Raise(SubscriptChanged);
            Raise(SuperscriptChanged);
            Raise(LeftAlignedChanged);
            Raise(CenteredChanged);
            Raise(RightAlignedChanged);
            Raise(JustifiedChanged);
            Raise(BulletedListChanged);
            Raise(StructuredListChanged);
            Raise(FontFamilyChanged);
            Raise(FontSizeChanged);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
