// Stand-in for the TX Text Control word-processing control TXTextControl.TextControl (own code, written from
// the program's calls): a RichTextBox with TX's selection, formats, paragraphs, lines, text fields, tables,
// images, load/save, find/replace, zoom, view modes, page settings, printing and the few dialogs the code opens.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using TXTextControl.DocumentServer;
using TXTextControl.Windows.Forms;

namespace TXTextControl
{
    public class TextControl : RichTextBox
    {
        #region Fields

        private const string OwnFormat = "TXTextControlFormat";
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
        private bool allowDrag;
        private int zoomFactor = 100;
        private string lastText = string.Empty;
        private bool editing;
        private string lastSnapshot;
        private bool formatting;
        private int lastParagraph = -1;
        // The states an undo or redo returns to, each with the count of edits at which it was taken.
        private Stack<KeyValuePair<string, int>> undoStack = new Stack<KeyValuePair<string, int>>();
        private Stack<KeyValuePair<string, int>> redoStack = new Stack<KeyValuePair<string, int>>();
        internal List<StyleRun> styleRuns = new List<StyleRun>();
        private List<ParagraphMark> marks = new List<ParagraphMark>();
        private List<CharacterMark> characterMarks = new List<CharacterMark>();
        internal List<int[]> edits = new List<int[]>();
        // The count of edits at which lastSnapshot was taken.
        private int snapshotEdits;
        private Font caretFont;
        private int caretPosition;
        private string caretText;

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
            // Mono's RichTextBox keeps its selection right only once it has a window.
            CreateControl();
            TakeSnapshot();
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

        /// <summary>
        /// The left indent in pixels of the paragraphs of the selection, kept here: Mono's RichTextBox drops it.
        /// </summary>
        public new int SelectionIndent
        {
            get { return Mark(SelectionStart).Indent; }
            set { MarkSelection(m => m.Indent = value); }
        }

        /// <summary>
        /// Whether the paragraphs of the selection are bulleted, kept here: Mono's RichTextBox drops it.
        /// </summary>
        public new bool SelectionBullet
        {
            get { return Mark(SelectionStart).Bullet; }
            set { MarkSelection(m => m.Bullet = value); }
        }

        /// <summary>
        /// The raise (positive) or lowering (negative) of the selected text, kept here: Mono's RichTextBox ignores it.
        /// </summary>
        public new int SelectionCharOffset
        {
            get { return CharacterMarkAt().Baseline; }
            set { MarkCharacters(m => m.Baseline = value); }
        }

        /// <summary>
        /// The highlight of the selected text, kept here: Mono's RichTextBox keeps one for the whole control.
        /// </summary>
        public new Color SelectionBackColor
        {
            get
            {
                Color color = CharacterMarkAt().BackColor;
                return color.IsEmpty ? BackColor : color;
            }
            set { MarkCharacters(m => m.BackColor = value); }
        }

        /// <summary>
        /// The font set at the caret for the text typed there, until the caret moves elsewhere (a selection changed
        /// away from the end of what was typed drops it): Mono reads it from the character before the caret and drops
        /// it when the caret is set again.
        /// </summary>
        internal Font CaretFont
        {
            get
            {
                string text = base.Text;
                int typed = caretFont == null ? -1 : text.Length - caretText.Length;
                bool kept = typed >= 0 && SelectionLength == 0 && SelectionStart == caretPosition + typed
                    && string.CompareOrdinal(text, 0, caretText, 0, caretPosition) == 0
                    && string.CompareOrdinal(text, caretPosition + typed, caretText, caretPosition, caretText.Length) == 0;
                return kept ? caretFont : null;
            }
            set
            {
                caretFont = value;
                caretPosition = SelectionStart;
                caretText = base.Text;
            }
        }

        internal bool SelectionNumbered
        {
            get { return Mark(SelectionStart).Numbered; }
            set { MarkSelection(m => m.Numbered = value); }
        }

        public InputPosition InputPosition
        {
            get { return new InputPosition(this, SelectionStart); }
            set { Select(value.Resolve(this), 0); }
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
            set
            {
                // The vertical ruler stands at the left of the text, whichever side its marks face.
                verticalRulerBar = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Left;
                }
            }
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
            get { return zoomFactor; }
            set
            {
                zoomFactor = value;
                base.ZoomFactor = value / 100f;
                if (Zoomed != null)
                {
                    Zoomed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The point of the text shown at the top left, in twips.
        /// </summary>
        public Point ScrollLocation
        {
            get
            {
                Point p = GetPositionFromCharIndex(0);
                return new Point((int)(-p.X * TwipsPerPixel), (int)(-p.Y * TwipsPerPixel));
            }
            set
            {
                int index = PositionAt(value);
                Quietly(() =>
                {
                    Select(TextLength, 0);
                    ScrollToCaret();
                    Select(index, 0);
                    ScrollToCaret();
                    return index;
                });
            }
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

        public new bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public new bool CanRedo
        {
            get { return redoStack.Count > 0; }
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
            LoadCore(text, type);
            undoStack.Clear();
            redoStack.Clear();
            TakeSnapshot();
            OnChanged();
        }

        private void LoadCore(string text, StringStreamType type)
        {
            editing = true;
            try
            {
                textFields.items.Clear();
                styleRuns.Clear();
                marks.Clear();
                characterMarks.Clear();
                caretFont = null;
                images.items.Clear();
                tables.items.Clear();
                base.Clear();
                if (type == StringStreamType.PlainText)
                {
                    base.Text = Normalize(text);
                }
                else
                {
                    List<TextField> fields = new List<TextField>();
                    List<StyleRun> runs = new List<StyleRun>();
                    List<Image> pictures = new List<Image>();
                    List<int[]> grids = new List<int[]>();
                    int length;
                    string rtf = RtfExtras.Read(type == StringStreamType.HTMLFormat ? HtmlConverter.ToRtf(text) : text, fields, runs, pictures, grids, out length);
                    if (rtf.TrimStart().StartsWith(@"{\rtf"))
                    {
                        base.Rtf = rtf;
                        // The RTF's last paragraph mark ends the document; it makes no empty paragraph.
                        TrimEnd(length >= 0 ? length : base.Text.EndsWith("\n") ? TextLength - 1 : TextLength);
                        if (length < 0)
                        {
                            AddParagraphStyles(RtfExtras.ParagraphStyles(rtf), 0, TextLength);
                        }
                    }
                    else
                    {
                        base.Text = Normalize(rtf);
                    }
                    AddExtras(fields, runs, pictures, grids, 0);
                }
                Select(0, 0);
            }
            finally
            {
                editing = false;
            }
            lastText = base.Text;
        }

        public void Load(string fileName, StreamType type)
        {
            Load(System.IO.File.ReadAllText(fileName), ToStringStreamType(type));
        }

        public void Save(out string text, StringStreamType type)
        {
            Sync();
            text = SaveRange(0, TextLength, type);
            if (type != StringStreamType.PlainText && type != StringStreamType.HTMLFormat)
            {
                // The document's RTF ends in its last paragraph's mark: loaded over a selection, it brings that
                // paragraph along; loaded as a document, it ends the document.
                text = RtfExtras.WithEndMark(text);
            }
        }

        public void Save(string fileName, StreamType type)
        {
            string text;
            Save(out text, ToStringStreamType(type));
            System.IO.File.WriteAllText(fileName, text);
        }

        /// <summary>
        /// The binary format is the control's RTF (with its fields) in UTF-8.
        /// </summary>
        public void Save(out byte[] data, BinaryStreamType type)
        {
            string text;
            Save(out text, StringStreamType.RichTextFormat);
            data = System.Text.Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// Searches from the end of the selection; selects and returns the 0-based position, or -1.
        /// </summary>
        public new int Find(string text)
        {
            return Find(text, SelectionStart + SelectionLength, FindOptions.None);
        }

        /// <summary>
        /// Searches from the 0-based start; selects and returns the position of the match, or -1.
        /// </summary>
        public int Find(string text, int start, FindOptions options)
        {
            string all = base.Text;
            StringComparison comparison = (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int pos = start;
            while (true)
            {
                if ((options & FindOptions.Reverse) != 0)
                {
                    int from = Math.Min(pos, all.Length) - 1;
                    pos = from < 0 ? -1 : all.LastIndexOf(text, from, comparison);
                }
                else
                {
                    pos = start > all.Length ? -1 : all.IndexOf(text, pos, comparison);
                }
                if (pos < 0)
                {
                    return -1;
                }
                if ((options & FindOptions.WholeWord) == 0 || IsWholeWord(all, pos, text))
                {
                    Select(pos, text.Length);
                    return pos;
                }
                pos = (options & FindOptions.Reverse) != 0 ? pos : pos + 1;
            }
        }

        /// <summary>
        /// Twips per pixel of the screen: TX gives locations in twips.
        /// </summary>
        internal float TwipsPerPixel
        {
            get
            {
                using (Graphics g = CreateGraphics())
                {
                    return 1440f / g.DpiX;
                }
            }
        }

        /// <summary>
        /// The place of the 0-based position in twips from the start of the text.
        /// </summary>
        internal Point TwipsAt(int position)
        {
            Point p = GetPositionFromCharIndex(position);
            Point origin = GetPositionFromCharIndex(0);
            return new Point((int)((p.X - origin.X) * TwipsPerPixel), (int)((p.Y - origin.Y) * TwipsPerPixel));
        }

        /// <summary>
        /// The 0-based position at a place in twips from the start of the text.
        /// </summary>
        internal int PositionAt(Point twips)
        {
            Point origin = GetPositionFromCharIndex(0);
            return GetCharIndexFromPosition(new Point((int)(twips.X / TwipsPerPixel) + origin.X, (int)(twips.Y / TwipsPerPixel) + origin.Y));
        }

        /// <summary>
        /// Opens the find dialog.
        /// </summary>
        public void Find()
        {
            new FindReplaceDialogForm(this, false).Show(FindForm());
        }

        /// <summary>
        /// Opens the replace dialog.
        /// </summary>
        public void Replace()
        {
            new FindReplaceDialogForm(this, true).Show(FindForm());
        }

        /// <summary>
        /// Deletes the selected text.
        /// </summary>
        public new void Clear()
        {
            Selection.Text = string.Empty;
        }

        /// <summary>
        /// Mono raises SelectionChanged before it sets the length of a new selection, with the old length: the
        /// selection's formats and position are told once it stands (the bindings would write a format over text
        /// that was never selected).
        /// </summary>
        public new void Select(int start, int length)
        {
            int oldStart = SelectionStart;
            int oldLength = SelectionLength;
            bool quiet = editing;
            editing = true;
            try
            {
                SelectFromCollapsed(start, length);
            }
            finally
            {
                editing = quiet;
            }
            if (SelectionStart != oldStart || SelectionLength != oldLength)
            {
                OnSelectionChanged(EventArgs.Empty);
            }
            else if (!editing)
            {
                inputFormat.Refresh();
            }
        }

        public new void SelectAll()
        {
            Select(0, TextLength);
        }

        public new void Undo()
        {
            if (undoStack.Count > 0)
            {
                redoStack.Push(State);
                Restore(undoStack.Pop());
            }
        }

        public new void Redo()
        {
            if (redoStack.Count > 0)
            {
                undoStack.Push(State);
                Restore(redoStack.Pop());
            }
        }

        /// <summary>
        /// A cut over a field that is not editable is refused, as the keys are (a paste is refused in Selection.Load).
        /// </summary>
        public new void Cut()
        {
            if (!IsProtected(SelectionStart, SelectionLength))
            {
                Copy();
                selection.Text = string.Empty;
            }
        }

        public new void Copy()
        {
            if (SelectionLength > 0)
            {
                DataObject data = new DataObject();
                string rtf = SaveRange(SelectionStart, SelectionLength, StringStreamType.RichTextFormat);
                data.SetData(OwnFormat, rtf);
                data.SetData(DataFormats.Rtf, rtf);
                data.SetData(DataFormats.UnicodeText, SelectedText);
                Clipboard.SetDataObject(data, true);
            }
        }

        public new void Paste()
        {
            ClipboardFormat[] formats = GetClipboardFormats();
            if (formats.Length > 0)
            {
                Paste(formats[0]);
            }
        }

        public void Paste(ClipboardFormat format)
        {
            switch (format)
            {
                case ClipboardFormat.RichTextFormat:
                case ClipboardFormat.TXTextControlFormat:
                    selection.Load((string)Clipboard.GetData(DataFormats.Rtf), StringStreamType.RichTextFormat);
                    break;
                case ClipboardFormat.HTMLFormat:
                    selection.Load((string)Clipboard.GetData(DataFormats.Html), StringStreamType.HTMLFormat);
                    break;
                case ClipboardFormat.PlainText:
                    selection.Load(Clipboard.GetText(), StringStreamType.PlainText);
                    break;
                case ClipboardFormat.Image:
                case ClipboardFormat.TXTextControlImage:
                    images.Add(new Image(Clipboard.GetImage()), HorizontalAlignment.Left, -1, ImageInsertionMode.AsCharacter);
                    break;
            }
        }

        /// <summary>
        /// The formats the clipboard holds that the control can paste, richest first; what a text control
        /// copied is its own format alone.
        /// </summary>
        public ClipboardFormat[] GetClipboardFormats()
        {
            List<ClipboardFormat> formats = new List<ClipboardFormat>();
            if (Clipboard.ContainsData(OwnFormat))
            {
                formats.Add(ClipboardFormat.TXTextControlFormat);
                return formats.ToArray();
            }
            if (Clipboard.ContainsData(DataFormats.Rtf))
            {
                formats.Add(ClipboardFormat.RichTextFormat);
            }
            if (Clipboard.GetData(DataFormats.Html) is string)
            {
                formats.Add(ClipboardFormat.HTMLFormat);
            }
            if (Clipboard.ContainsText())
            {
                formats.Add(ClipboardFormat.PlainText);
            }
            if (Clipboard.ContainsImage())
            {
                formats.Add(ClipboardFormat.Image);
            }
            return formats.ToArray();
        }

        public DialogResult FontDialog()
        {
            using (System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog())
            {
                dlg.ShowColor = true;
                dlg.Font = SelectionFont ?? Font;
                dlg.Color = SelectionColor;
                DialogResult result = dlg.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                {
                    SelectionFont = dlg.Font;
                    SelectionColor = dlg.Color;
                    AfterFormat();
                }
                return result;
            }
        }

        public DialogResult ParagraphFormatDialog()
        {
            using (ParagraphFormatDialogForm dlg = new ParagraphFormatDialogForm(selection.ParagraphFormat.LeftIndent, selection.ParagraphFormat.Alignment))
            {
                DialogResult result = dlg.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                {
                    selection.ParagraphFormat.LeftIndent = dlg.LeftIndent;
                    selection.ParagraphFormat.Alignment = dlg.Alignment;
                }
                return result;
            }
        }

        public DialogResult ListFormatDialog()
        {
            using (ListFormatDialogForm dlg = new ListFormatDialogForm(selection.ListFormat.Type))
            {
                DialogResult result = dlg.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                {
                    selection.ListFormat.Type = dlg.ListType;
                }
                return result;
            }
        }

        public DialogResult TableFormatDialog()
        {
            Table table = tables.GetItem();
            if (table == null)
            {
                return DialogResult.Cancel;
            }
            TableCell cell = table.Cells.GetItem();
            using (TableFormatDialogForm dlg = new TableFormatDialogForm(cell.CellFormat.VerticalAlignment))
            {
                DialogResult result = dlg.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                {
                    cell.CellFormat.VerticalAlignment = dlg.VerticalAlignment;
                }
                return result;
            }
        }

        public DialogResult ImageAttributesDialog()
        {
            Image image = images.GetItem();
            if (image == null)
            {
                return DialogResult.Cancel;
            }
            using (ImageAttributesDialogForm dlg = new ImageAttributesDialogForm(image.HorizontalScaling, image.VerticalScaling))
            {
                DialogResult result = dlg.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                {
                    image.HorizontalScaling = dlg.HorizontalScaling;
                    image.VerticalScaling = dlg.VerticalScaling;
                }
                return result;
            }
        }

        public void Print(string docName)
        {
            using (PrintDocument doc = CreatePrintDocument(docName))
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = doc;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    doc.Print();
                }
            }
        }

        public void PrintPreview(string docName)
        {
            using (PrintDocument doc = CreatePrintDocument(docName))
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = doc;
                dlg.ShowDialog(FindForm());
            }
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

        #region Internal document keeping

        /// <summary>
        /// Paragraph breaks are kept as a single "\n", so text positions match the saved RTF.
        /// </summary>
        internal static string Normalize(string text)
        {
            return text == null ? string.Empty : text.Replace("\r\n", "\n").Replace('\r', '\n');
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Normalize(value); }
        }

        /// <summary>
        /// Mono's RichTextBox counts a selected paragraph break twice here; the selected text counts it once, as
        /// Text and SelectionStart do.
        /// </summary>
        public override int SelectionLength
        {
            get { return SelectedText.Length; }
            set { base.SelectionLength = value; }
        }

        /// <summary>
        /// Runs a change of the range [start, start + length) made through the control's own members and moves
        /// the fields and styles after it.
        /// </summary>
        internal void Edit(int start, int length, Action change)
        {
            Sync();
            caretFont = null;
            length = Math.Min(length, TextLength - start);
            int oldLength = TextLength;
            editing = true;
            try
            {
                change();
            }
            finally
            {
                editing = false;
            }
            string now = base.Text;
            ApplyEdit(start, length, TextLength - (oldLength - length), now);
            lastText = now;
            AfterChange();
        }

        /// <summary>
        /// Finds a change made by typing or by RichTextBox members (common start and end of the old and new
        /// text) and moves the fields and styles after it.
        /// </summary>
        internal void Sync()
        {
            string now = base.Text;
            if (now == lastText)
            {
                return;
            }
            // A caret edit is placed at the caret.
            int[] change = Difference(lastText, now, SelectionStart - (now.Length - lastText.Length));
            int prefix = change[0];
            int inserted = change[2];
            ApplyEdit(prefix, change[1], inserted, now);
            lastText = now;
            // Text typed at the caret takes the font set there where Mono gave it another one, that of the character
            // before: with all that was typed since it was set, as Mono types the next key in the old run once the
            // caret is put back; text that has it is left alone (a line break that got it again took a click right of
            // its line to the next line).
            Font font = CaretFont;
            if (font != null && inserted > 0)
            {
                int from = Math.Min(prefix, caretPosition);
                int to = SelectionStart;
                Quietly(() =>
                {
                    if (!font.Equals(CharacterFont(prefix)))
                    {
                        SelectFromCollapsed(from, to - from);
                        SelectionFont = font;
                    }
                    return font;
                });
            }
            AfterChange();
        }

        /// <summary>
        /// The change from one text to another as { start, removed, inserted }: the text in between their common
        /// start and end.
        /// </summary>
        private static int[] Difference(string was, string now)
        {
            int min = Math.Min(now.Length, was.Length);
            int prefix = 0;
            while (prefix < min && now[prefix] == was[prefix])
            {
                prefix++;
            }
            int suffix = 0;
            while (suffix < min - prefix && now[now.Length - 1 - suffix] == was[was.Length - 1 - suffix])
            {
                suffix++;
            }
            return new int[] { prefix, was.Length - prefix - suffix, now.Length - prefix - suffix };
        }

        /// <summary>
        /// The change from one text to another that puts text in at the caret (its start) when the common text leaves
        /// a choice.
        /// </summary>
        private static int[] Difference(string was, string now, int caret)
        {
            int[] change = Difference(was, now);
            int suffix = was.Length - change[0] - change[1];
            if (now.Length > was.Length && caret >= 0 && caret < change[0] && caret + (now.Length - was.Length) + suffix >= change[0]
                && string.CompareOrdinal(now, caret, now, caret + change[2], change[0] - caret) == 0)
            {
                change[0] = caret;
            }
            return change;
        }

        /// <summary>
        /// Keeps a change { start, removed, inserted } that made the text now for the paragraphs read before it, with
        /// 1 when the text put in ends in a paragraph break (a new paragraph before the one it was put in front of),
        /// else 0, for an undo or redo the count of edits at which the state it brings back was taken, else -1, and
        /// the position of the first paragraph break put in, else -1.
        /// </summary>
        private void Record(int[] change, string now, int state = -1)
        {
            edits.Add(new int[] { change[0], change[1], change[2], change[2] > 0 && now[change[0] + change[2] - 1] == '\n' ? 1 : 0, state, now.IndexOf('\n', change[0], change[2]) });
        }

        /// <summary>
        /// The range [start, start + removed) became inserted characters of the text now. Fields and styles after it
        /// move; one the change falls inside grows or shrinks; one the change cuts keeps what is left, and one whose
        /// text is gone is dropped. Text put in at a field's first or last position stays outside it; at a table's
        /// first position it goes into the first cell.
        /// </summary>
        private void ApplyEdit(int start, int removed, int inserted, string now)
        {
            Record(new int[] { start, removed, inserted }, now);
            MoveMarks(start, removed, inserted);
            if (start <= characterMarks.Count)
            {
                characterMarks.RemoveRange(start, Math.Min(removed, characterMarks.Count - start));
                characterMarks.InsertRange(start, new CharacterMark[inserted]);
            }
            int end = start + removed;
            int delta = inserted - removed;
            foreach (TextField f in new List<TextField>(textFields.items))
            {
                int fs = f.start;
                int fe = f.start + f.length;
                if (!Move(ref fs, ref fe, start, end, inserted, delta))
                {
                    textFields.items.Remove(f);
                    f.Owner = null;
                    continue;
                }
                f.start = fs;
                f.length = fe - fs;
            }
            foreach (Table t in new List<Table>(tables.items))
            {
                int ts = t.start;
                int te = t.start + t.length;
                if (ts == start && removed == 0)
                {
                    t.length += inserted;
                    continue;
                }
                if (!Move(ref ts, ref te, start, end, inserted, delta))
                {
                    tables.items.Remove(t);
                    continue;
                }
                t.start = ts;
                t.length = te - ts;
            }
            foreach (Image i in new List<Image>(images.items))
            {
                int s = i.TextPosition - 1;
                int e = s + 1;
                if (!Move(ref s, ref e, start, end, inserted, delta) || e - s != 1)
                {
                    images.items.Remove(i);
                    if (ImageDeleted != null)
                    {
                        ImageDeleted(this, new ImageEventArgs(i));
                    }
                    continue;
                }
                i.TextPosition = s + 1;
            }
            foreach (StyleRun r in new List<StyleRun>(styleRuns))
            {
                int rs = r.Start;
                int re = r.Start + r.Length;
                if (!Move(ref rs, ref re, start, end, inserted, delta))
                {
                    styleRuns.Remove(r);
                    continue;
                }
                r.Start = rs;
                r.Length = re - rs;
            }
        }

        /// <summary>
        /// Paragraphs whose breaks were removed go with their marks; a new paragraph takes the mark of the one
        /// it was split from.
        /// </summary>
        private void MoveMarks(int start, int removed, int inserted)
        {
            int paragraph = Breaks(lastText, 0, start);
            if (paragraph >= marks.Count)
            {
                return;
            }
            marks.RemoveRange(paragraph + 1, Math.Min(Breaks(lastText, start, removed), marks.Count - paragraph - 1));
            for (int i = Breaks(base.Text, start, inserted); i > 0; i--)
            {
                marks.Insert(paragraph + 1, marks[paragraph].Copy());
            }
        }

        private static int Breaks(string text, int start, int length)
        {
            int count = 0;
            for (int i = start; i < Math.Min(start + length, text.Length); i++)
            {
                if (text[i] == '\n')
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The marks of the selected characters, else of the character before the caret.
        /// </summary>
        private CharacterMark CharacterMarkAt()
        {
            int position = SelectionLength > 0 ? SelectionStart : SelectionStart - 1;
            return position >= 0 && position < characterMarks.Count && characterMarks[position] != null ? characterMarks[position] : new CharacterMark();
        }

        private void MarkCharacters(Action<CharacterMark> change)
        {
            while (characterMarks.Count < TextLength)
            {
                characterMarks.Add(null);
            }
            for (int i = SelectionStart; i < SelectionStart + SelectionLength; i++)
            {
                characterMarks[i] = characterMarks[i] == null ? new CharacterMark() : characterMarks[i].Copy();
                change(characterMarks[i]);
            }
        }

        /// <summary>
        /// The font of the character at the 0-based position, read from a selection of it: Mono's SelectionFont is
        /// stale after typing or a change made on a selection made with the mouse.
        /// </summary>
        internal Font FontAt(int position)
        {
            return Quietly(() => CharacterFont(position));
        }

        /// <summary>
        /// Changes the font of [start, start + length) run by run, so each run of one font keeps what the change
        /// leaves alone. Mono's change of text that ends with a paragraph mark reaches the first character of the
        /// next paragraph too: that character gets its font back.
        /// </summary>
        internal void ChangeFont(int start, int length, Func<Font, Font> change)
        {
            int end = start + length;
            Quietly(() =>
            {
                Font after = end < TextLength && base.Text[end - 1] == '\n' && base.Text[end] != '\n' ? CharacterFont(end) : null;
                int from = start;
                Font font = CharacterFont(start);
                for (int i = start + 1; i <= end; i++)
                {
                    Font next = i < end ? CharacterFont(i) : null;
                    if (!font.Equals(next))
                    {
                        SelectFromCollapsed(from, i - from);
                        SelectionFont = change(font);
                        from = i;
                        font = next;
                    }
                }
                if (after != null)
                {
                    SelectFromCollapsed(end, 1);
                    SelectionFont = after;
                }
                return font;
            });
        }

        private Font CharacterFont(int position)
        {
            SelectFromCollapsed(position, 1);
            try
            {
                return SelectionFont ?? Font;
            }
            catch (NullReferenceException)
            {
                return Font;
            }
        }

        /// <summary>
        /// Selects from a collapsed selection: Mono's Select after another selection does not always take (the
        /// selection stays empty when the length is the one it had, among others).
        /// </summary>
        private void SelectFromCollapsed(int start, int length)
        {
            base.Select(start, 0);
            base.Select(start, length);
        }

        /// <summary>
        /// Runs a read or change through other selections without telling anyone, and restores the selection, a
        /// selection made leftwards (Shift+Left) with its caret at its start, so that the next Shift+Left grows it.
        /// </summary>
        private T Quietly<T>(Func<T> action)
        {
            int start = SelectionStart;
            int length = SelectionLength;
            // Mono's document keeps where a selection started and whether it grew leftwards; its public Select makes
            // rightward selections only.
            object document = typeof(TextBoxBase).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            bool leftwards = length > 0 && (bool)document.GetType().GetField("selection_end_anchor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(document);
            editing = true;
            try
            {
                T value = action();
                SelectFromCollapsed(leftwards ? start + length : start, leftwards ? 0 : length);
                if (leftwards)
                {
                    document.GetType().GetMethod("SetSelectionEnd", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int), typeof(bool) }, null).Invoke(document, new object[] { start, true });
                    MethodInfo moveCaret = document.GetType().GetMethod("MoveCaret", BindingFlags.NonPublic | BindingFlags.Instance);
                    moveCaret.Invoke(document, new object[] { Enum.Parse(moveCaret.GetParameters()[0].ParameterType, "SelectionStart") });
                }
                return value;
            }
            finally
            {
                editing = false;
            }
        }

        private ParagraphMark Mark(int position)
        {
            return MarkOf(Breaks(base.Text, 0, position));
        }

        private ParagraphMark MarkOf(int paragraph)
        {
            while (marks.Count <= paragraph)
            {
                marks.Add(new ParagraphMark());
            }
            return marks[paragraph];
        }

        private void MarkSelection(Action<ParagraphMark> change)
        {
            int last = Breaks(base.Text, 0, SelectionStart + Math.Max(SelectionLength - 1, 0));
            for (int paragraph = Breaks(base.Text, 0, SelectionStart); paragraph <= last; paragraph++)
            {
                change(MarkOf(paragraph));
            }
        }

        private static bool Move(ref int fs, ref int fe, int start, int end, int inserted, int delta)
        {
            if (fe <= start)
            {
                return fe > fs;
            }
            if (fs >= end)
            {
                fs += delta;
                fe += delta;
                return fe > fs;
            }
            if (fs <= start && end <= fe)
            {
                fe += delta;
                return fe > fs;
            }
            int left = Math.Min(fe, start) - fs;
            int right = fe - Math.Max(fs, end);
            if (left > 0)
            {
                fe = fs + left;
                return true;
            }
            if (right > 0)
            {
                fs = start + inserted;
                fe = fs + right;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The state an undo or redo returns to: the last snapshot with the count of edits at which it was taken.
        /// </summary>
        private KeyValuePair<string, int> State
        {
            get { return new KeyValuePair<string, int>(lastSnapshot, snapshotEdits); }
        }

        private void AfterChange()
        {
            undoStack.Push(State);
            redoStack.Clear();
            formatting = false;
            TakeSnapshot();
            OnChanged();
        }

        /// <summary>
        /// Takes what a change brought after its text (fields, styles, pictures, tables) into the state an undo
        /// returns from and to.
        /// </summary>
        internal void TakeSnapshot()
        {
            lastSnapshot = SaveRange(0, TextLength, StringStreamType.RichTextFormat);
            snapshotEdits = edits.Count;
        }

        /// <summary>
        /// Makes a format change of the selection an undo step. The format changes the program makes in one go, until
        /// the control's messages run again (the format painter's), are one step; one that changes nothing is none.
        /// </summary>
        internal void AfterFormat()
        {
            KeyValuePair<string, int> before = State;
            TakeSnapshot();
            if (lastSnapshot == before.Key)
            {
                return;
            }
            if (!formatting)
            {
                undoStack.Push(before);
                redoStack.Clear();
                formatting = true;
                BeginInvoke((Action)(() => formatting = false));
            }
            OnChanged();
        }

        internal void OnImageCreated(Image image)
        {
            if (ImageCreated != null)
            {
                ImageCreated(this, new ImageEventArgs(image));
            }
        }

        /// <summary>
        /// A click on an image character raises the image events.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (dragPress != null)
            {
                // The press on the selection was a click: it places the caret now.
                MouseEventArgs press = dragPress;
                dragPress = null;
                dragData = null;
                base.OnMouseDown(press);
            }
            base.OnMouseUp(mevent);
            Image image = images.At(GetCharIndexFromPosition(mevent.Location));
            if (image != null)
            {
                ImageEventHandler handler = mevent.Button == MouseButtons.Right ? ImageRightClicked : ImageClicked;
                if (handler != null)
                {
                    handler(this, new ImageEventArgs(image));
                }
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Image image = images.At(SelectionStart);
            if (image != null && ImageDoubleClicked != null)
            {
                ImageDoubleClicked(this, new ImageEventArgs(image));
            }
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the fields and styles read from loaded RTF, moved to the position it was loaded at.
        /// </summary>
        internal void AddExtras(List<TextField> fields, List<StyleRun> runs, List<Image> pictures, List<int[]> grids, int offset)
        {
            foreach (int[] t in grids)
            {
                tables.Adopt(t[0] + offset, t[1]).ID = t[2];
            }
            foreach (Image i in pictures)
            {
                i.TextPosition += offset;
                images.Adopt(i);
            }
            foreach (TextField f in fields)
            {
                if (f.start + f.length > TextLength - offset)
                {
                    f.length = Math.Max(0, TextLength - offset - f.start);
                }
                f.start += offset;
                f.Owner = this;
                textFields.Adopt(f);
            }
            foreach (StyleRun r in runs)
            {
                r.Start += offset;
                r.Length = Math.Min(r.Length, TextLength - r.Start);
                if (r.Length > 0)
                {
                    styleRuns.Add(r);
                }
            }
        }

        /// <summary>
        /// Gives the paragraphs from the 0-based position up to limit the style names in order (RTF from other
        /// programs, whose styles the RichTextBox drops).
        /// </summary>
        internal void AddParagraphStyles(List<string> names, int position, int limit)
        {
            foreach (string name in names)
            {
                int end = base.Text.IndexOf('\n', position);
                int next = end < 0 || end >= limit ? limit : end + 1;
                if (name != "Normal" && next > position)
                {
                    styleRuns.Add(new StyleRun(position, next - position, name, true));
                }
                if (next >= limit)
                {
                    break;
                }
                position = next;
            }
        }

        /// <summary>
        /// The range [start, start + length) in the given format; RTF carries the fields and styles inside it.
        /// </summary>
        internal string SaveRange(int start, int length, StringStreamType type)
        {
            if (type == StringStreamType.PlainText)
            {
                return base.Text.Substring(start, length);
            }
            if (type == StringStreamType.HTMLFormat)
            {
                return HtmlConverter.FromControl(this, start, length);
            }
            string rtf;
            if (start == 0 && length == TextLength)
            {
                rtf = base.Rtf;
            }
            else
            {
                rtf = Quietly(() =>
                {
                    Select(start, length);
                    return SelectedRtf;
                });
            }
            List<TextField> fields = new List<TextField>();
            foreach (TextField f in textFields.items)
            {
                // A field goes with a range that holds it whole; a link also with a range that holds a part of it or
                // the caret in it, cut to the range: the program reads the address of the link at the selection there.
                int fs = Math.Max(f.start, start);
                int fe = Math.Min(f.start + f.length, start + length);
                if (f.start >= start && f.start + f.length <= start + length
                    || f is HypertextLink && (fe > fs || f.start <= start && start < f.start + f.length))
                {
                    TextField copy = f is HypertextLink ? new HypertextLink(string.Empty, ((HypertextLink)f).Target) : new TextField();
                    copy.start = fs - start;
                    copy.length = fe - fs;
                    copy.ID = f.ID;
                    copy.Name = f.Name;
                    copy.Editable = f.Editable;
                    copy.Deleteable = f.Deleteable;
                    fields.Add(copy);
                }
            }
            List<StyleRun> runs = new List<StyleRun>();
            foreach (StyleRun r in styleRuns)
            {
                int rs = Math.Max(r.Start, start);
                int re = Math.Min(r.Start + r.Length, start + length);
                if (re > rs)
                {
                    runs.Add(new StyleRun(rs - start, re - rs, r.Name, r.Paragraph));
                }
            }
            // The range's RTF holds its own paragraph marks only, not the one the RichTextBox may add after them.
            string text = base.Text.Substring(start, length);
            rtf = RtfExtras.WithoutEndMark(RtfExtras.FixUnicode(rtf, text), text);
            List<Image> pictures = new List<Image>();
            foreach (Image i in images.items)
            {
                if (i.TextPosition - 1 >= start && i.TextPosition - 1 < start + length)
                {
                    Image copy = new Image();
                    copy.TextPosition = i.TextPosition - start;
                    copy.ID = i.ID;
                    copy.FileName = i.FileName;
                    copy.HorizontalScaling = i.HorizontalScaling;
                    copy.VerticalScaling = i.VerticalScaling;
                    copy.Data = i.Data;
                    pictures.Add(copy);
                }
            }
            List<int[]> grids = new List<int[]>();
            foreach (Table t in tables.items)
            {
                if (t.start >= start && t.start + t.length <= start + length)
                {
                    grids.Add(new int[] { t.start - start, t.length, t.ID });
                }
            }
            return RtfExtras.Write(rtf, length, fields, runs, pictures, grids);
        }

        /// <summary>
        /// Puts RTF in at the 0-based position. The RichTextBox inserts paragraphs correctly only at the end of
        /// its text, so the text after the position is taken out and put back after the new text. RTF that knows
        /// its text length (saved by this control) comes in with that text, and with the paragraph mark that ends a
        /// saved document when it holds one more mark than the text's paragraph breaks.
        /// </summary>
        internal void InsertRtf(int position, string rtf, int length)
        {
            // RTF without text inserts nothing; Mono's RichTextBox fails on it.
            if (length < 0 && !HasText(rtf))
            {
                length = 0;
            }
            if (length == 0)
            {
                return;
            }
            string tail = null;
            Font last = null;
            int tailLength = TextLength - position;
            if (tailLength > 0)
            {
                // The tail's RTF holds no character of an empty last line: its font is kept apart.
                Select(TextLength, 0);
                last = SelectionFont;
                Select(position, tailLength);
                tail = RtfExtras.FixUnicode(SelectedRtf, SelectedText);
                SelectedText = string.Empty;
            }
            Select(TextLength, 0);
            SelectedRtf = rtf;
            if (length >= 0)
            {
                bool mark = RtfExtras.HoldsEndMark(rtf, base.Text.Substring(position, Math.Min(length, TextLength - position)));
                TrimEnd(position + length);
                if (mark)
                {
                    // Typed, not kept from the RTF: Mono writes the line ending its RTF reader makes as no mark.
                    Select(TextLength, 0);
                    SelectedText = "\n";
                }
            }
            RetypeEndMark();
            if (tail != null)
            {
                int middle = TextLength;
                Select(middle, 0);
                SelectedRtf = tail;
                TrimEnd(middle + tailLength);
                RetypeEndMark(last);
            }
        }

        /// <summary>
        /// Mono leaves RTF that ends in a paragraph mark without the empty line after it, so text put in after it
        /// goes astray (RTF that starts with a mark comes in a break short) and the last line can't be reached; the
        /// mark is typed again, and the empty line after it gets the font given.
        /// </summary>
        private void RetypeEndMark(Font font = null)
        {
            if (base.Text.EndsWith("\n"))
            {
                Select(TextLength - 1, 1);
                SelectedText = "\n";
                if (font != null)
                {
                    Select(TextLength, 0);
                    SelectionFont = font;
                }
            }
        }

        /// <summary>
        /// Whether the RichTextBox reads any text from rtf.
        /// </summary>
        internal static bool HasText(string rtf)
        {
            using (RichTextBox probe = new RichTextBox())
            {
                probe.Rtf = rtf;
                return probe.TextLength > 0;
            }
        }

        private void TrimEnd(int length)
        {
            if (TextLength > length)
            {
                Select(length, TextLength - length);
                SelectedText = string.Empty;
            }
        }

        private void Restore(KeyValuePair<string, int> state)
        {
            int pos = SelectionStart;
            string was = base.Text;
            LoadCore(state.Key, StringStreamType.RichTextFormat);
            // Paragraphs read before follow the change undone or redone, text put back going in at the caret.
            string now = base.Text;
            int[] change = Difference(was, now, pos);
            Record(change, now, state.Value);
            lastSnapshot = state.Key;
            snapshotEdits = edits.Count;
            formatting = false;
            // The caret stands at the end of the text changed, or where it stood when only formats changed.
            Select(was == now ? Math.Min(pos, TextLength) : change[0] + change[2], 0);
            OnChanged();
        }

        /// <summary>
        /// The name of the paragraph style at the 0-based position, "Normal" when none is set.
        /// </summary>
        internal string GetParagraphStyle(int position)
        {
            foreach (StyleRun r in styleRuns)
            {
                if (r.Paragraph && r.Start <= position && (position < r.Start + r.Length || (position == TextLength && position == r.Start + r.Length)))
                {
                    return r.Name;
                }
            }
            return "Normal";
        }

        /// <summary>
        /// The name of the character style (such as "A" for links) at the 0-based position, or null.
        /// </summary>
        internal string GetCharacterStyle(int position)
        {
            foreach (StyleRun r in styleRuns)
            {
                if (!r.Paragraph && r.Start <= position && position < r.Start + r.Length)
                {
                    return r.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the paragraphs touched by [start, start + length) the style; "Normal" removes it.
        /// </summary>
        internal void SetParagraphStyle(int start, int length, string name)
        {
            Paragraph first = paragraphs.GetItem(start);
            Paragraph last = paragraphs.GetItem(start + length);
            int from = first.Start - 1;
            int to = Math.Min(last.Start - 1 + last.Length + 1, TextLength);
            foreach (StyleRun r in new List<StyleRun>(styleRuns))
            {
                if (r.Paragraph && r.Start < to && r.Start + r.Length > from)
                {
                    styleRuns.Remove(r);
                    if (r.Start < from)
                    {
                        styleRuns.Add(new StyleRun(r.Start, from - r.Start, r.Name, true));
                    }
                    if (r.Start + r.Length > to)
                    {
                        styleRuns.Add(new StyleRun(to, r.Start + r.Length - to, r.Name, true));
                    }
                }
            }
            if (name != "Normal" && to > from)
            {
                styleRuns.Add(new StyleRun(from, to - from, name, true));
            }
        }

        /// <summary>
        /// Whether the match of word at pos is not part of a longer word; only a letter or digit at the word's
        /// start or end needs a non-letter beside it.
        /// </summary>
        private static bool IsWholeWord(string text, int pos, string word)
        {
            bool before = pos == 0 || !char.IsLetterOrDigit(word[0]) || !char.IsLetterOrDigit(text[pos - 1]);
            bool after = pos + word.Length >= text.Length || !char.IsLetterOrDigit(word[word.Length - 1]) || !char.IsLetterOrDigit(text[pos + word.Length]);
            return before && after;
        }

        private PrintDocument CreatePrintDocument(string docName)
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = docName;
            doc.DefaultPageSettings.PaperSize = new PaperSize("Custom", (int)(Units.ToInch(pageSize.Width, pageUnit) * 100), (int)(Units.ToInch(pageSize.Height, pageUnit) * 100));
            doc.DefaultPageSettings.Margins = new Margins((int)(Units.ToInch(pageMargins.Left, pageUnit) * 100), (int)(Units.ToInch(pageMargins.Right, pageUnit) * 100),
                (int)(Units.ToInch(pageMargins.Top, pageUnit) * 100), (int)(Units.ToInch(pageMargins.Bottom, pageUnit) * 100));
            string text = base.Text;
            int offset = 0;
            doc.BeginPrint += (s, e) => offset = 0;
            doc.PrintPage += (s, e) =>
            {
                int chars;
                int lines;
                string rest = text.Substring(offset);
                e.Graphics.MeasureString(rest, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                e.Graphics.DrawString(rest.Substring(0, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                offset += chars;
                e.HasMorePages = chars > 0 && offset < text.Length;
            };
            return doc;
        }

        #endregion

        #region Drag and drop

        private const string DragFormat = "TX32 Format";
        // The selection pressed on and dragged, from the press until its drop.
        private DataObject dragData;
        private MouseEventArgs dragPress;
        private int dragStart;
        private int dragLength;

        /// <summary>
        /// A press on the selected text may start a drag of it (AllowDrag); it is a click only when the button goes up
        /// unmoved. The drag carries the selection's RTF ending in a document's last paragraph mark, as the program
        /// expects in TX's own format (it strips that mark), and the plain text for other programs. A press gives the
        /// control the keys (Mono's did not when the form had made it active while it was hidden).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
            {
                Focus();
            }
            int position = GetCharIndexFromPosition(e.Location);
            dragData = null;
            if (!allowDrag || e.Button != MouseButtons.Left || e.Clicks != 1 || SelectionLength == 0
                || position < SelectionStart || position >= SelectionStart + SelectionLength)
            {
                base.OnMouseDown(e);
                return;
            }
            dragPress = e;
            dragStart = SelectionStart;
            dragLength = SelectionLength;
            string rtf = SaveRange(dragStart, dragLength, StringStreamType.RichTextFormat);
            rtf = RtfExtras.WithEndMark(rtf);
            dragData = new DataObject();
            dragData.SetData(DragFormat, rtf);
            dragData.SetData(DataFormats.Rtf, rtf);
            dragData.SetData(DataFormats.UnicodeText, SelectedText);
        }

        /// <summary>
        /// Moving the pressed mouse off the press point drags the selection, moving it, or copying it with Ctrl held
        /// or where the text may not change. A move dropped elsewhere takes the text out here; one dropped into this
        /// control takes it out in the drop, which Mono may deliver after the drag has returned.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragPress == null)
            {
                base.OnMouseMove(e);
                return;
            }
            Size size = SystemInformation.DragSize;
            if (e.Button == MouseButtons.Left && (Math.Abs(e.X - dragPress.X) > size.Width / 2 || Math.Abs(e.Y - dragPress.Y) > size.Height / 2))
            {
                dragPress = null;
                bool fixedText = ReadOnly || IsProtected(dragStart, dragLength);
                DragDropEffects effect = DoDragDrop(dragData, fixedText ? DragDropEffects.Copy : DragDropEffects.Copy | DragDropEffects.Move);
                if (dragData != null && (effect == DragDropEffects.None || !ClientRectangle.Contains(PointToClient(MousePosition))))
                {
                    dragData = null;
                    if (effect == DragDropEffects.Move)
                    {
                        Select(dragStart, dragLength);
                        selection.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The program's DragOver puts the caret at the drop point and allows every effect but onto a field; the drop
        /// is one of them: a copy with Ctrl held (Mono's drag does not give the keys) or of files, else a move. The
        /// dragged text is not dropped into itself.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            bool copy = (e.KeyState & 8) != 0 || (ModifierKeys & Keys.Control) != 0 || e.Data.GetDataPresent(DataFormats.FileDrop);
            DragDropEffects effect = e.Effect & e.AllowedEffect;
            e.Effect = !copy && (effect & DragDropEffects.Move) != 0 ? DragDropEffects.Move : effect & DragDropEffects.Copy;
            if (dragData != null && SelectionStart > dragStart && SelectionStart < dragStart + dragLength)
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Text dropped from elsewhere goes in at the drop point, the caret after it, before the program's DragDrop
        /// (which re-indents it); text in TX's own format the program puts in itself, and files. A move of this
        /// control's own selection then takes it out where it was dragged from.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            int drop = SelectionStart;
            int length = TextLength;
            int steps = undoStack.Count;
            if (e.Effect != DragDropEffects.None && !e.Data.GetDataPresent(DragFormat) && !e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (e.Data.GetDataPresent(DataFormats.Rtf))
                {
                    selection.Load((string)e.Data.GetData(DataFormats.Rtf), StringStreamType.RichTextFormat);
                }
                else if (e.Data.GetDataPresent(DataFormats.Html))
                {
                    selection.Load((string)e.Data.GetData(DataFormats.Html), StringStreamType.HTMLFormat);
                }
                else if (e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Text))
                {
                    selection.Load((string)(e.Data.GetData(DataFormats.UnicodeText) ?? e.Data.GetData(DataFormats.Text)), StringStreamType.PlainText);
                }
            }
            base.OnDragDrop(e);
            if (dragData != null && e.Effect == DragDropEffects.Move)
            {
                int start = dragStart + (drop <= dragStart ? TextLength - length : 0);
                int caret = SelectionStart;
                Select(start, dragLength);
                selection.Text = string.Empty;
                Select(caret > start ? caret - dragLength : caret, 0);
            }
            // The drop, with what the program does to it and a move's taking out, is one undo step.
            while (undoStack.Count > steps + 1)
            {
                undoStack.Pop();
            }
            dragData = null;
            dragPress = null;
        }

        #endregion

        #region Overrides

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!editing)
            {
                Sync();
            }
        }

        /// <summary>
        /// Scrolling that a load or an edit makes is not reported: Mono raises it while its document is emptied, and
        /// a handler that reads the selection then fails (an undo in a long document lost its text).
        /// </summary>
        protected override void OnVScroll(EventArgs e)
        {
            if (!editing)
            {
                base.OnVScroll(e);
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (editing)
            {
                return;
            }
            if (CaretFont == null)
            {
                caretFont = null;
            }
            inputFormat.Refresh();
            if (InputPositionChanged != null)
            {
                InputPositionChanged(this, EventArgs.Empty);
            }
            int paragraph = GetLineFromCharIndex(SelectionStart);
            if (paragraph != lastParagraph)
            {
                lastParagraph = paragraph;
                if (InputParagraphChanged != null)
                {
                    InputParagraphChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Typing into a field that is not editable is refused.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsProtected(SelectionStart, SelectionLength))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.Z:
                    Undo();
                    return true;
                case Keys.Control | Keys.Y:
                    Redo();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The program's KeyDown sees Ctrl+A, Ctrl+C, Ctrl+X, Ctrl+V, Delete and Backspace first; what it leaves
        /// unhandled the control does, refusing a change to a field that is not editable. Ctrl+A selects the whole
        /// text once (Mono's own select-all selects nothing in a text that ends in a line break).
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            switch (e.KeyData)
            {
                case Keys.Control | Keys.A:
                    SelectAll();
                    e.Handled = true;
                    break;
                case Keys.Control | Keys.C:
                    Copy();
                    e.Handled = true;
                    break;
                case Keys.Control | Keys.X:
                    Cut();
                    e.Handled = true;
                    break;
                case Keys.Control | Keys.V:
                    if (!IsProtected(SelectionStart, SelectionLength))
                    {
                        Paste();
                    }
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    e.Handled = IsProtected(SelectionStart, Math.Max(SelectionLength, 1));
                    break;
                case Keys.Back:
                    e.Handled = IsProtected(SelectionLength > 0 ? SelectionStart : SelectionStart - 1, Math.Max(SelectionLength, 1));
                    break;
            }
        }

        /// <summary>
        /// True when [start, start + length) changes the text of a field that is not editable.
        /// </summary>
        internal bool IsProtected(int start, int length)
        {
            foreach (TextField f in textFields.items)
            {
                if (!f.Editable && start < f.start + f.length && (start + length > f.start || (length == 0 && start > f.start)))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
