// Stand-in for the TX Text Control word-processing control TXTextControl.TextControl (own code, written from
// the program's calls): a RichTextBox with TX's selection, formats, paragraphs, lines, text fields, tables,
// images, load/save, find/replace, zoom, view modes, page settings, printing and the few dialogs the code opens.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    public class TextControl : RichTextBox
    {
        #region Fields

        private Selection selection;
        private InputFormat inputFormat;
        private ParagraphCollection paragraphs;
        private LineCollection lines;
        private TextFieldCollection textFields;
        private TableCollection tables;
        private ImageCollection images;
        private TextCharCollection textChars;
        private SectionCollection sections;
        private TextFrameCollection textFrames;
        private RulerBar rulerBar;
        private RulerBar verticalRulerBar;
        private ViewMode viewMode = ViewMode.Normal;
        private EditMode editMode = EditMode.Edit;
        private BorderStyle borderStyle = BorderStyle.NoBorder;
        private ScrollBars scrollBars = ScrollBars.Both;
        private MeasuringUnit pageUnit = MeasuringUnit.Twips;
        private PageSize pageSize;
        private PageMargins pageMargins;
        private bool controlChars;
        private Color textBackColor = Color.White;
        private bool allowDrag = true;

        #endregion

        #region Events

        public event EventHandler Changed;
        public event EventHandler InputPositionChanged;
        public event EventHandler InputParagraphChanged;
        public event EventHandler Zoomed;
        public event ImageEventHandler ImageCreated;
        public event ImageEventHandler ImageDeleted;
        public event ImageEventHandler ImageClicked;
        public event ImageEventHandler ImageDoubleClicked;
        public event ImageEventHandler ImageRightClicked;
        public event TextFrameEventHandler TextFrameRightClicked;
        public event TextFieldEventHandler TextFieldClicked;

        #endregion

        #region Constructor

        public TextControl()
        {
            selection = new Selection(this);
            inputFormat = new InputFormat(this);
            paragraphs = new ParagraphCollection(this);
            lines = new LineCollection(this);
            textFields = new TextFieldCollection(this);
            tables = new TableCollection(this);
            images = new ImageCollection(this);
            textChars = new TextCharCollection(this);
            sections = new SectionCollection(this);
            textFrames = new TextFrameCollection(this);
            pageSize = new PageSize(this);
            pageMargins = new PageMargins(this);
        }

        #endregion

        #region Properties

        public Selection Selection
        {
            get { return selection; }
            set { selection = value; }
        }

        public InputFormat InputFormat
        {
            get { return inputFormat; }
        }

        public InputPosition InputPosition
        {
            get { return new InputPosition(this, SelectionStart); }
            set { Select(value.TextPosition, 0); }
        }

        public ParagraphCollection Paragraphs
        {
            get { return paragraphs; }
        }

        public new LineCollection Lines
        {
            get { return lines; }
        }

        public TextFieldCollection TextFields
        {
            get { return textFields; }
        }

        public TableCollection Tables
        {
            get { return tables; }
        }

        public ImageCollection Images
        {
            get { return images; }
        }

        public TextCharCollection TextChars
        {
            get { return textChars; }
        }

        public SectionCollection Sections
        {
            get { return sections; }
        }

        public TextFrameCollection TextFrames
        {
            get { return textFrames; }
        }

        public RulerBar RulerBar
        {
            get { return rulerBar; }
            set { rulerBar = value; }
        }

        public RulerBar VerticalRulerBar
        {
            get { return verticalRulerBar; }
            set { verticalRulerBar = value; }
        }

        public ViewMode ViewMode
        {
            get { return viewMode; }
            set { viewMode = value; }
        }

        public EditMode EditMode
        {
            get { return editMode; }
            set
            {
                editMode = value;
                ReadOnly = value != EditMode.Edit;
            }
        }

        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyle.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public new ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set
            {
                scrollBars = value;
                base.ScrollBars = (RichTextBoxScrollBars)value;
            }
        }

        public new int ZoomFactor
        {
            get { return (int)Math.Round(base.ZoomFactor * 100); }
            set
            {
                base.ZoomFactor = value / 100f;
                if (Zoomed != null)
                {
                    Zoomed(this, EventArgs.Empty);
                }
            }
        }

        public Point ScrollLocation
        {
            get { return Point.Empty; }
            set { }
        }

        public bool AllowDrag
        {
            get { return allowDrag; }
            set { allowDrag = value; }
        }

        public bool ControlChars
        {
            get { return controlChars; }
            set { controlChars = value; }
        }

        public Color TextBackColor
        {
            get { return textBackColor; }
            set { textBackColor = value; }
        }

        public bool CanCopy
        {
            get { return SelectionLength > 0; }
        }

        public bool CanPaste
        {
            get { return Clipboard.ContainsText() || Clipboard.ContainsData(DataFormats.Rtf) || Clipboard.ContainsImage(); }
        }

        public MeasuringUnit PageUnit
        {
            get { return pageUnit; }
            set { pageUnit = value; }
        }

        public PageSize PageSize
        {
            get { return pageSize; }
        }

        public PageMargins PageMargins
        {
            get { return pageMargins; }
        }

        public int Pages
        {
            get { return 1; }
        }

        #endregion

        #region Methods

        public void Load(string text, StringStreamType type)
        {
            Text = "";
            selection.Load(text, type);
            Select(0, 0);
        }

        public void Load(string fileName, StreamType type)
        {
            Load(System.IO.File.ReadAllText(fileName), ToStringStreamType(type));
        }

        public void Save(out string text, StringStreamType type)
        {
            int start = SelectionStart;
            int length = SelectionLength;
            SelectAll();
            selection.Save(out text, type);
            Select(start, length);
        }

        public void Save(string fileName, StreamType type)
        {
            string text;
            Save(out text, ToStringStreamType(type));
            System.IO.File.WriteAllText(fileName, text);
        }

        public void Save(out byte[] data, BinaryStreamType type)
        {
            string text;
            Save(out text, StringStreamType.RichTextFormat);
            data = System.Text.Encoding.UTF8.GetBytes(text);
        }

        public new int Find(string text)
        {
            return Find(text, SelectionStart + SelectionLength, FindOptions.None);
        }

        public int Find(string text, int start, FindOptions options)
        {
            return base.Find(text, start, RichTextBoxFinds.None);
        }

        public void Find()
        {
        }

        public void Replace()
        {
        }

        public new void Paste(ClipboardFormat format)
        {
            Paste();
        }

        public ClipboardFormat[] GetClipboardFormats()
        {
            return new ClipboardFormat[0];
        }

        public DialogResult FontDialog()
        {
            return DialogResult.Cancel;
        }

        public DialogResult ParagraphFormatDialog()
        {
            return DialogResult.Cancel;
        }

        public DialogResult ListFormatDialog()
        {
            return DialogResult.Cancel;
        }

        public DialogResult TableFormatDialog()
        {
            return DialogResult.Cancel;
        }

        public DialogResult ImageAttributesDialog()
        {
            return DialogResult.Cancel;
        }

        public void Print(string docName)
        {
        }

        public void PrintPreview(string docName)
        {
        }

        public Page[] GetPages()
        {
            return new Page[] { new Page(this, 1) };
        }

        private static StringStreamType ToStringStreamType(StreamType type)
        {
            switch (type)
            {
                case StreamType.HTMLFormat:
                    return StringStreamType.HTMLFormat;
                case StreamType.PlainText:
                    return StringStreamType.PlainText;
                default:
                    return StringStreamType.RichTextFormat;
            }
        }

        #endregion
    }
}
