// Stand-in for TX Text Control's TXTextControl.Selection (own code, written from the program's calls): the
// selected range of a TextControl with its text, character formats, paragraph formats and load/save.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    public class Selection
    {
        #region Fields

        private TextControl owner;
        private ParagraphFormat paragraphFormat;
        private ListFormat listFormat;
        private SectionFormat sectionFormat;

        #endregion

        #region Constructor

        internal Selection(TextControl owner)
        {
            this.owner = owner;
            paragraphFormat = new ParagraphFormat(owner, -1);
            listFormat = new ListFormat(owner, -1);
            sectionFormat = new SectionFormat(owner);
        }

        #endregion

        #region Properties

        public int Start
        {
            get { return owner.SelectionStart; }
            set { owner.Select(value, 0); }
        }

        public int Length
        {
            get { return owner.SelectionLength; }
            set { owner.SelectionLength = value; }
        }

        public string Text
        {
            get { return owner.SelectedText; }
            set { owner.SelectedText = value; }
        }

        public bool Bold
        {
            get { return owner.SelectionFont != null && owner.SelectionFont.Bold; }
            set { }
        }

        public bool Italic
        {
            get { return owner.SelectionFont != null && owner.SelectionFont.Italic; }
            set { }
        }

        public FontUnderlineStyle Underline
        {
            get { return FontUnderlineStyle.None; }
            set { }
        }

        public bool Strikeout
        {
            get { return false; }
            set { }
        }

        public int Baseline
        {
            get { return owner.SelectionCharOffset; }
            set { owner.SelectionCharOffset = value; }
        }

        public string FontName
        {
            get { return owner.SelectionFont != null ? owner.SelectionFont.Name : owner.Font.Name; }
            set { }
        }

        public int FontSize
        {
            get { return 0; }
            set { }
        }

        public Color ForeColor
        {
            get { return owner.SelectionColor; }
            set { owner.SelectionColor = value; }
        }

        public Color TextBackColor
        {
            get { return owner.SelectionBackColor; }
            set { owner.SelectionBackColor = value; }
        }

        public string FormattingStyle
        {
            get { return ""; }
            set { }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return paragraphFormat; }
            set { }
        }

        public ListFormat ListFormat
        {
            get { return listFormat; }
            set { }
        }

        public SectionFormat SectionFormat
        {
            get { return sectionFormat; }
            set { }
        }

        #endregion

        #region Methods

        public void Load(string text, StringStreamType type)
        {
            owner.SelectedText = text;
        }

        public void Load(byte[] data, BinaryStreamType type)
        {
            Load(System.Text.Encoding.UTF8.GetString(data), StringStreamType.RichTextFormat);
        }

        public void Save(out string text, StringStreamType type)
        {
            text = type == StringStreamType.RichTextFormat ? owner.SelectedRtf : owner.SelectedText;
        }

        public void GrowFont()
        {
        }

        public void ShrinkFont()
        {
        }

        #endregion
    }
}
