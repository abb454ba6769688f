/*
 * Holds the state of the program's main ribbon window. This includes fixed Win32 and format
 * values, the controls on its ribbon, menus, panels and text editors, and the settings, paths,
 * flags and helper objects it works with. The class is partial, so every part of frmMain shares
 * these fields, and each one starts at its type default (null, 0 or false) until it is assigned.
 * As an IMessageFilter, the form can inspect messages queued for its thread before they are
 * dispatched, once it is registered with Application.AddMessageFilter. Returning true from
 * PreFilterMessage swallows a message, so a filter that only watches activity has to return false.
 * The kernel32 and user32 imports at the end reach the power state, the console window, icon
 * handles and the raw clipboard directly.
 */
namespace Id.TRIZ.Shell
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Milliseconds in one minute, for scaling minute-based settings into the millisecond
        /// intervals that System.Windows.Forms.Timer expects (for example, 5 minutes is 5 * 60000 =
        /// 300000).
        /// </summary>
        private const int minute = 60000;
        /// <summary>
        /// These four values match the Win32 ShowWindow command codes (hide, maximize, minimize,
        /// restore), so they can be passed straight to that call. Changing them changes which
        /// window state the system applies.
        /// </summary>
        private const int HIDE = 0;
        /// <summary>
        /// 3 is SW_MAXIMIZE for ShowWindow, which activates the window as well as enlarging it to
        /// fill the work area.
        /// </summary>
        private const int MAXIMIZE = 3;
        /// <summary>
        /// 6 is SW_MINIMIZE, which also activates the next top-level window in z-order, so focus
        /// leaves this form when it is applied.
        /// </summary>
        private const int MINIMIZE = 6;
        /// <summary>
        /// 9 is SW_RESTORE, which returns a minimized or maximized window to the size and position
        /// it had before, not to a fixed size.
        /// </summary>
        private const int RESTORE = 9;
        /// <summary>
        /// The Win32 WM_SETREDRAW message number. Sending it with wParam 0 stops a window from
        /// repainting and with 1 turns repainting back on. Every "off" must be paired with an "on",
        /// or the control stays frozen on screen.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        /// <summary>
        /// The ranges of the Win32 keyboard and mouse input messages; any of them counts as user
        /// activity for the idle timeout.
        /// </summary>
        private const int WM_KEYFIRST = 0x0100;
        /// <summary>
        /// The key range runs from WM_KEYDOWN (0x0100) to 0x0109 inclusive, so WM_CHAR (0x0102) and
        /// system-key messages such as WM_SYSKEYDOWN (0x0104) fall inside it as well.
        /// </summary>
        private const int WM_KEYLAST = 0x0109;
        /// <summary>
        /// 0x0200 is WM_MOUSEMOVE, so under an inclusive range test, merely moving the pointer over
        /// the client area counts, not only clicks.
        /// </summary>
        private const int WM_MOUSEFIRST = 0x0200;
        /// <summary>
        /// 0x020E is WM_MOUSEHWHEEL, so button messages and both wheel messages lie inside the
        /// range. Non-client messages such as WM_NCMOUSEMOVE (0x00A0), sent while the pointer is
        /// over the title bar or border, lie outside it.
        /// </summary>
        private const int WM_MOUSELAST = 0x020E;
        /// <summary>
        /// Standard Win32 clipboard format identifiers, for use with the clipboard imports below.
        /// They are fixed by the platform and must not be renumbered.
        /// </summary>
        public const uint CF_METAFILEPICT = 3u;
        /// <summary>
        /// For CF_ENHMETAFILE, GetClipboardData returns an enhanced-metafile handle directly. For
        /// CF_METAFILEPICT it returns a global memory handle to a METAFILEPICT structure, which has
        /// to be locked before its fields can be read.
        /// </summary>
        public const uint CF_ENHMETAFILE = 14u;
        /// <summary>
        /// Name of the entry inside a project archive that holds the project data. Reading and
        /// writing must use the same name, or saved projects will not be found on load.
        /// </summary>
        private const string ZIP_ENTRY = "ProjectData.xml";
        /// <summary>
        /// Bit flags combined with OR, so a test against this value accepts either HTML or RTF and
        /// nothing else. Adding a format here widens what is accepted everywhere the mask is
        /// checked.
        /// </summary>
        private const TXTextControl.StreamType AllowedFormats = TXTextControl.StreamType.HTMLFormat | TXTextControl.StreamType.RichTextFormat;
        /// <summary>
        /// The type attribute values TextFieldFormatter writes into a field's isqfield XML, the
        /// owner value of the program's own topics, and the attribute that holds a direction's
        /// diagram id.
        /// </summary>
        private const string diagramAttrValue = "diagram";
        /// <summary>
        /// XML attribute names and values compare case-sensitively, so "Diagram" would not match
        /// "diagram". These strings must agree with what was written, character for character.
        /// </summary>
        private const string topicAttrValue = "topic";
        private const string ideaAttrValue = "idea";
        private const string directionAttrValue = "direction";
        private const string iwb = "iwb";
        /// <summary>
        /// Unlike the values above it, dgridAttr is an attribute name, so it is matched against the
        /// attribute's name rather than its content.
        /// </summary>
        private const string dgridAttr = "dgrid";
        /// <summary>
        /// TX Text Control measures in twips: 1440 to the inch.
        /// </summary>
        private const int twipsPerInch = 1440;

        private string runModule;
        private string runModuleDisplayName;
        /// <summary>
        /// Designer-managed container; components added to it are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A TX RulerBar shows and edits tabs and indents only for a TextControl linked to it
        /// through that control's RulerBar property. With two ruler bars declared, each can follow
        /// a different editor.
        /// </summary>
        private TXTextControl.RulerBar rulerBar1;
        /// <summary>
        /// The context menus below are internal rather than private, so other classes in the same
        /// assembly can reach them.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip ContextMenu_TextFrames;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_TextFrames_Cut;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_TextFrames_Copy;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_TextFrames_Paste;
        internal System.Windows.Forms.ContextMenuStrip ContextMenu_Images;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Images_Cut;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Images_Copy;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Images_Paste;
        /// <summary>
        /// menuItem2 and menuItem1 are ToolStripSeparator objects despite their names, so they only
        /// draw a divider and run no command.
        /// </summary>
        internal System.Windows.Forms.ToolStripSeparator menuItem2;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Images_FormatImage;
        internal System.Windows.Forms.ContextMenuStrip ContextMenu_Text;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Cut;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Copy;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Paste;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Character;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Paragraph;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_BulletsAndNumbering;
        internal System.Windows.Forms.ToolStripSeparator menuItem1;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_InsertTable;
        internal System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_TableProperties;
        /// <summary>
        /// ColorDialog.CustomColors holds up to 16 int values in 0x00BBGGRR order, not the ARGB
        /// order of Color.ToArgb. Pure red is 0x000000FF there but 0xFFFF0000 from ToArgb.
        /// </summary>
        private System.Windows.Forms.ColorDialog ColorDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Id.Core.LiteBrowser.Editor brw;
        private System.Windows.Forms.Button cmdRulers;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Diagram;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private TXTextControl.RulerBar rulerBar2;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Topic;
        private System.Windows.Forms.ToolStripMenuItem topicDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topicRenameToolStripMenuItem;
        /// <summary>
        /// Images added to an ImageList are scaled to its ImageSize and converted to its
        /// ColorDepth, so a larger source bitmap loses detail once stored.
        /// </summary>
        private System.Windows.Forms.ImageList imgList1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// A docked Splitter resizes the control docked just before it in z-order, so reordering
        /// the parent's Controls collection changes which panel the splitter drags.
        /// </summary>
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// A FlowLayoutPanel places its children one after another in FlowDirection order, wrapping
        /// when WrapContents is true. A child's position therefore follows its index in Controls,
        /// not its Location.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.TabControl tabTools;
        private System.Windows.Forms.TabPage tabPageThumb;
        private System.Windows.Forms.Panel panelTools;
        private System.Windows.Forms.Button btnToolClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_25;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_50;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_75;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_100;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_150;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_200;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_300;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuDiagram;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Idea;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuIdea;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem topicStylesToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel Url;
        private System.Windows.Forms.ToolStripStatusLabel Img;
        private System.Windows.Forms.ToolStripStatusLabel Type;
        private System.Windows.Forms.ToolStripStatusLabel Message;
        private System.Windows.Forms.ToolStripMenuItem contextMenuLinkEdit;
        private System.Windows.Forms.ToolStripMenuItem contextMenuLinkOpen;
        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab ribTabHost;
        private System.Windows.Forms.RibbonPanel ribPanelClipboard;
        private System.Windows.Forms.RibbonButton ribBtnPaste;
        private System.Windows.Forms.RibbonButton ribBtnPasteDrop;
        private System.Windows.Forms.RibbonButton ribBtnPasteSpecial;
        private System.Windows.Forms.RibbonSeparator ribSeparatorClipboard;
        private System.Windows.Forms.RibbonButton ribBtnCut;
        private System.Windows.Forms.RibbonButton ribBtnCopy;
        private System.Windows.Forms.RibbonButton ribBtnPaint;
        private System.Windows.Forms.RibbonPanel ribPanelFont;
        private System.Windows.Forms.RibbonItemGroup ribGrpFntSize;
        private System.Windows.Forms.RibbonButton ribBtnFontShrink;
        private System.Windows.Forms.RibbonButton ribBtnFontGrow;
        private System.Windows.Forms.RibbonItemGroup ribGrpFontFamily;
        private System.Windows.Forms.ComboBox cmbFontName;
        private System.Windows.Forms.ComboBox cmbFontSize;
        private System.Windows.Forms.RibbonPanel ribPanelEditing;
        private System.Windows.Forms.RibbonButton ribBtnFind;
        private System.Windows.Forms.RibbonButton ribBtnReplace;
        private System.Windows.Forms.RibbonButton ribBtnSelect;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuNew;
        private System.Windows.Forms.RibbonSeparator ribSepNewTitle;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuOpen;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuSave;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuSaveAs;
        private System.Windows.Forms.RibbonSeparator ribOrbRecentSeparator;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuRecent;
        private System.Windows.Forms.RibbonSeparator ribOrbPrintSeparator;
        private System.Windows.Forms.RibbonOrbMenuItem ribbonOrbMenuPrint;
        private System.Windows.Forms.RibbonDescriptionMenuItem ribDescriptionMenuPrint;
        private System.Windows.Forms.RibbonDescriptionMenuItem ribDescriptionMenuPageSetup;
        private System.Windows.Forms.RibbonDescriptionMenuItem ribDescriptionMenuPrintPreview;
        private System.Windows.Forms.RibbonSeparator ribOrbSeparatorExport;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuExport;
        private System.Windows.Forms.RibbonSeparator ribExportSep;
        private System.Windows.Forms.RibbonDescriptionMenuItem ribExportHtml;
        private System.Windows.Forms.RibbonDescriptionMenuItem ribExportRtf;
        private System.Windows.Forms.RibbonButton ribBtnQuickSave;
        private System.Windows.Forms.RibbonButton ribBtnQuickUndo;
        private System.Windows.Forms.RibbonButton ribBtnQuickOpen;
        private System.Windows.Forms.RibbonPanel ribPanelParagraph;
        private System.Windows.Forms.RibbonItemGroup ribGroupFormatList;
        private System.Windows.Forms.RibbonButton ribBtnBulletList;
        private System.Windows.Forms.RibbonSeparator ribBulletListSeparator;
        private System.Windows.Forms.RibbonButtonList ribBtnListBulletList;
        private System.Windows.Forms.RibbonButton ribBtn_1;
        private System.Windows.Forms.RibbonButton ribBtn_2;
        private System.Windows.Forms.RibbonButton ribBtn_3;
        private System.Windows.Forms.RibbonButton ribBtnFormatDialog;
        private System.Windows.Forms.RibbonButton ribBtn_4;
        private System.Windows.Forms.RibbonButton ribBtnNumberList;
        private System.Windows.Forms.RibbonSeparator ribNumberListSeparator;
        private System.Windows.Forms.RibbonButtonList ribBtnListNumberList;
        private System.Windows.Forms.RibbonButton ribBtnNum_1;
        private System.Windows.Forms.RibbonButton ribBtnNum_2;
        private System.Windows.Forms.RibbonButton ribBtnNum_3;
        private System.Windows.Forms.RibbonButton ribBtnNumerListDialog;
        private System.Windows.Forms.RibbonItemGroup ribParButtons;
        private System.Windows.Forms.RibbonItemGroup ribGroupIndent;
        private System.Windows.Forms.RibbonButton ribBtnIndentLeft;
        private System.Windows.Forms.RibbonButton ribBtnIndentRight;
        private System.Windows.Forms.RibbonButton ribBtnLeftIndent;
        private System.Windows.Forms.RibbonItemGroup ribGgroupIndent;
        private System.Windows.Forms.RibbonButton ribBtnShowChars;
        private System.Windows.Forms.RibbonColorChooser ribColorBack;
        private System.Windows.Forms.RibbonColorChooser ribColorFore;
        private System.Windows.Forms.RibbonHost ribHostColorPicker;
        private Id.Core.ColorPicker.ColorPicker colorPicker1;
        private System.Windows.Forms.RibbonTab ribTabInsert;
        private System.Windows.Forms.RibbonPanel ribPanelPages;
        private System.Windows.Forms.RibbonButton ribBtnPageBlank;
        private System.Windows.Forms.RibbonButton ribBtnPageBreak;
        private System.Windows.Forms.RibbonPanel ribPanelTables;
        private System.Windows.Forms.RibbonButton ribBtnTable;
        private System.Windows.Forms.RibbonPanel ribPanelImages;
        private System.Windows.Forms.RibbonButton ribBtnImage;
        private System.Windows.Forms.RibbonPanel ribPanelLinks;
        private System.Windows.Forms.RibbonButton ribBtnHyperlink;
        private System.Windows.Forms.RibbonTab ribTabView;
        private System.Windows.Forms.RibbonPanel rinPanelDocView;
        private System.Windows.Forms.RibbonButton ribBtnDraft;
        private System.Windows.Forms.RibbonButton ribBtnPrintLayout;
        private System.Windows.Forms.RibbonButton ribBtnZoom;
        private System.Windows.Forms.RibbonButton ribBtnZoom25;
        private System.Windows.Forms.RibbonButton ribBtnZoom50;
        private System.Windows.Forms.RibbonButton ribBtnZoom75;
        private System.Windows.Forms.RibbonButton ribBtnZoom100;
        private System.Windows.Forms.RibbonButton ribBtnZoom150;
        private System.Windows.Forms.RibbonButton ribBtnZoom200;
        private System.Windows.Forms.RibbonButton ribBtnZoom300;
        private System.Windows.Forms.RibbonPanel ribPanelShow;
        private System.Windows.Forms.RibbonCheckBox ribChkRulers;
        private System.Windows.Forms.RibbonCheckBox ribChkStatusBar;
        private System.Windows.Forms.RibbonPanel ribPanelPageSetup;
        private System.Windows.Forms.RibbonButton ribBtnOrientation;
        private System.Windows.Forms.RibbonButton ribBtnPortrait;
        private System.Windows.Forms.RibbonButton ribBtnLandscape;
        private System.Windows.Forms.RibbonCheckBox ribChkThumb;
        private System.Windows.Forms.RibbonButton ribBtnQuickRedo;
        private System.Windows.Forms.RibbonButton ribBtnQuickPrint;
        private System.Windows.Forms.RibbonButton ribQuickMenuRibbonMin;
        private System.Windows.Forms.RibbonTab ribTableTools;
        private System.Windows.Forms.RibbonPanel ribPanTable;
        private System.Windows.Forms.RibbonButton ribBtnTableSelect;
        private System.Windows.Forms.RibbonButton ribBtnSelectCell;
        private System.Windows.Forms.RibbonButton ribBtnSelectColumn;
        private System.Windows.Forms.RibbonButton ribBtnSelectRow;
        private System.Windows.Forms.RibbonButton ribBtnSelectTable;
        private System.Windows.Forms.RibbonButton ribBtnViewGridLines;
        private System.Windows.Forms.RibbonButton ribBtnTableProperties;
        private System.Windows.Forms.RibbonPanel ribPanelRowColumns;
        private System.Windows.Forms.RibbonButton ribBtnMainDeleteTable;
        private System.Windows.Forms.RibbonButton ribBtnDeleteCell;
        private System.Windows.Forms.RibbonButton ribBtnMoveCellsLeft;
        private System.Windows.Forms.RibbonButton ribBtnDeleteWholeRow;
        private System.Windows.Forms.RibbonButton ribBtnDeleteWholeColumn;
        private System.Windows.Forms.RibbonButton ribBtnDeleteColumns;
        private System.Windows.Forms.RibbonButton ribBtnDeleteRows;
        private System.Windows.Forms.RibbonButton ribBtnDeleteTable;
        private System.Windows.Forms.RibbonButton ribBtnRowInsertAbove;
        private System.Windows.Forms.RibbonButton ribBtnRowBelow;
        private System.Windows.Forms.RibbonButton ribBtnColInsertLeft;
        private System.Windows.Forms.RibbonButton ribBtnColInsertRight;
        private System.Windows.Forms.RibbonPanel ribPanelMerge;
        private System.Windows.Forms.RibbonButton ribBtmMergeCells;
        private System.Windows.Forms.RibbonButton ribBtnSplitCells;
        private System.Windows.Forms.RibbonButton ribBtnSplitTable;
        private System.Windows.Forms.RibbonButton ribBtnSplitTableAbove;
        private System.Windows.Forms.RibbonButton ribBtnSpliTableBelow;
        private System.Windows.Forms.RibbonPanel ribPanelAlignment;
        private System.Windows.Forms.RibbonItemGroup ribGroupAlignTop;
        private System.Windows.Forms.RibbonButton ribBtnAlignTopLeft;
        private System.Windows.Forms.RibbonButton ribBtnAlignTopCenter;
        private System.Windows.Forms.RibbonButton ribBtnAlignTopRight;
        private System.Windows.Forms.RibbonButton ribBtnAlignTopJustified;
        private System.Windows.Forms.RibbonItemGroup ribGroupAlignMiddle;
        private System.Windows.Forms.RibbonButton ribBtnAlignMiddleLeft;
        private System.Windows.Forms.RibbonButton ribBtnAlignMiddleCenter;
        private System.Windows.Forms.RibbonButton ribBtnAlignMiddleRight;
        private System.Windows.Forms.RibbonButton ribBtnAlignMiddleJustified;
        private System.Windows.Forms.RibbonItemGroup ribGroupAlignBottom;
        private System.Windows.Forms.RibbonButton ribBtnAlignBottomLeft;
        private System.Windows.Forms.RibbonButton ribBtnAlignBottomCenter;
        private System.Windows.Forms.RibbonButton ribBtnAlignBottomRight;
        private System.Windows.Forms.RibbonButton ribBtnAlignBottomJustified;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator1;
        private System.Windows.Forms.RibbonButton ribBtnNavigator;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator2;
        private System.Windows.Forms.RibbonButton ribBtnImageVeiwer;
        private System.Windows.Forms.RibbonTab ribTabProduct;
        private System.Windows.Forms.RibbonPanel ribPanelIWB;
        private System.Windows.Forms.RibbonButton ribBtnDiagram;
        private System.Windows.Forms.RibbonButton ribBtnIdeaList;
        private System.Windows.Forms.RibbonButton ribBtnMatrix;
        private System.Windows.Forms.RibbonButton ribBtnSearch;
        private System.Windows.Forms.RibbonPanel ribPanelAdditionalTools;
        private System.Windows.Forms.RibbonPanel ribPanelStyles;
        private System.Windows.Forms.RibbonButton ribBtnStyles;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuAbout;
        private System.Windows.Forms.ToolStripSeparator separatorObjects;
        private System.Windows.Forms.Panel statusBarPanel;
        private System.Windows.Forms.RibbonTab ribTabObjects;
        private System.Windows.Forms.RibbonPanel ribPanObjDiagram;
        private System.Windows.Forms.RibbonButton ribBtnObjDiagram;
        private System.Windows.Forms.RibbonButton ribBtnObjDgrRename;
        private System.Windows.Forms.RibbonButton ribBtnObjDgrOpen;
        private System.Windows.Forms.RibbonButton ribPanObjDgrCut;
        private System.Windows.Forms.RibbonButton ribPanObjDgrCopy;
        private System.Windows.Forms.RibbonButton ribPanObjDgrDelete;
        private System.Windows.Forms.RibbonSeparator ribSepObjDiagram;
        private System.Windows.Forms.RibbonPanel ribPanObjIdea;
        private System.Windows.Forms.RibbonButton ribBtnObjIdea;
        private System.Windows.Forms.RibbonPanel ribPanObjTopic;
        private System.Windows.Forms.RibbonButton ribBtnObjTopic;
        private System.Windows.Forms.RibbonButton ribBtnObjTopicRename;
        private System.Windows.Forms.RibbonButton ribBtnObjTopicCustom;
        private System.Windows.Forms.RibbonButton ribBtnObjTopicDelete;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator3;
        private System.Windows.Forms.ContextMenuStrip ContextMenu_Status;
        private System.Windows.Forms.ToolStripMenuItem tsMenuStausCopyUrl;
        private System.Windows.Forms.RibbonItemGroup ribGrpFntInput;
        private System.Windows.Forms.RibbonButton ribBtnFontBold;
        private System.Windows.Forms.RibbonButton ribBtnFontItalic;
        private System.Windows.Forms.RibbonButton ribBtnFontUnderLine;
        private System.Windows.Forms.RibbonButton ribBtnFontStrike;
        private System.Windows.Forms.RibbonButton ribBtnFontSubscript;
        private System.Windows.Forms.RibbonButton ribBtnFontSuperScript;
        private System.Windows.Forms.RibbonButton ribParLeft;
        private System.Windows.Forms.RibbonButton ribParCenter;
        private System.Windows.Forms.RibbonButton ribParRight;
        private System.Windows.Forms.RibbonButton ribParJustify;
        private System.Windows.Forms.RibbonButton ribBtn_0;
        private System.Windows.Forms.RibbonButton ribBtnNum_0;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonSave;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuOpen;
        private System.Windows.Forms.RibbonSeparator ribQuickMenuRibbonSep1;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonPrint;
        private System.Windows.Forms.RibbonButton ribBtnQuickDiagram;
        private System.Windows.Forms.RibbonButton ribBtnQuickIdea;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonDiagram;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonIdeas;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonUndo;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonRedo;
        private System.Windows.Forms.RibbonButton ribBtnQuickTree;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonTree;
        private System.Windows.Forms.RibbonSeparator ribQuickMenuRibbonSepFile;
        private System.Windows.Forms.RibbonSeparator ribQuickMenuRibbonSepEditing;
        private System.Windows.Forms.RibbonSeparator ribQuickMenuRibbonSepIWB;
        private System.Windows.Forms.RibbonButton ribBtnQuickCopy;
        private System.Windows.Forms.RibbonButton ribBtnQuickCut;
        private System.Windows.Forms.RibbonButton ribBtnQuickPaste;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonCopy;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonCut;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonPaste;
        /// <summary>
        /// ribQuickMenuRibbonCheckAll and ribQuickMenuRibbonReset are RibbonButton objects, not
        /// check boxes, so they can never be values in quickMenuBinding, whose value type is
        /// RibbonCheckBox.
        /// </summary>
        private System.Windows.Forms.RibbonButton ribQuickMenuRibbonCheckAll;
        private System.Windows.Forms.RibbonButton ribQuickMenuRibbonReset;
        private System.Windows.Forms.ToolStripStatusLabel Sep1;
        private System.Windows.Forms.ToolStripStatusLabel Sep0;
        private System.Windows.Forms.RibbonButton ribBtnQuickReport;
        private System.Windows.Forms.RibbonCheckBox ribQuickMenuRibbonReport;
        private System.Windows.Forms.RibbonButton ribBtnReport;
        private System.Windows.Forms.PictureBox btnRibbonMin;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_110;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Zoom_130;
        private System.Windows.Forms.RibbonButton ribBtnZoom110;
        private System.Windows.Forms.RibbonButton ribBtnZoom130;
        /// <summary>
        /// Setting TrackBar.Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so a
        /// zoom value has to be clamped before it is assigned. With a range of 10 to 400, for
        /// example, assigning 500 would throw.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Button zoomMinus1;
        private System.Windows.Forms.TableLayoutPanel tableInfoPanel;
        private System.Windows.Forms.PictureBox btnInfo;
        private System.Windows.Forms.RibbonHost ribHostFontSize;
        private System.Windows.Forms.RibbonComboBox ribCmbFontSize;
        private System.Windows.Forms.ListBox lstBoxFontName;
        private System.Windows.Forms.RibbonComboBox ribCmbFont;
        private System.Windows.Forms.RibbonHost ribHostFont;
        private System.Windows.Forms.RibbonPanel ribPanObjRef;
        private System.Windows.Forms.RibbonButton ribBtnObjRef;
        private System.Windows.Forms.PictureBox btnUserGuide;
        private System.Windows.Forms.TableLayoutPanel panelZoom;
        private System.Windows.Forms.ToolStripStatusLabel ImgLic;
        private System.Windows.Forms.ToolStripStatusLabel SpaceSep;
        private System.Windows.Forms.ToolStripStatusLabel License;
        private System.Windows.Forms.RibbonButtonList ribbonButtonList1;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Refine;
        private System.Windows.Forms.RibbonButton ribBtnRefine;
        /// <summary>
        /// Each of textControl1, textControl2 and textControl3 is a separate TX editor with its own
        /// document, selection and undo history, as are textControlInfo and textControlTopic below.
        /// </summary>
        private TXTextControl.TextControl textControl1;
        private TXTextControl.TextControl textControl3;
        private System.Windows.Forms.RibbonButton ribOrbMenuClose;
        private System.Windows.Forms.RibbonButton ribOrbOptBtnLic;
        private System.Windows.Forms.RibbonButton ribOrbOptBtnOption;
        private System.Windows.Forms.RibbonButton ribBtnDgrNew;
        private System.Windows.Forms.RibbonButton ribBtnDgrOpen;
        private System.Windows.Forms.Button zoomPlus1;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_CopyToDiagram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.RibbonSeparator ribOrbExportSeparator;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbMenuHelp;
        private System.Windows.Forms.ToolStripStatusLabel UrlEx;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_Source;
        /// <summary>
        /// Drives idle detection together with _idleTicks, _idleTimeOut, idle and IdleForm.
        /// </summary>
        private System.Windows.Forms.Timer IdleTimer;
        private System.Windows.Forms.RibbonLabel ribLbl1;
        private System.Windows.Forms.RibbonLabel ribLbl2;
        private System.Windows.Forms.ToolStrip tsISQNavigator;
        private System.Windows.Forms.ToolStripButton tsBtnISQFirst;
        private System.Windows.Forms.ToolStripButton tsBtnISQPrev;
        private System.Windows.Forms.ToolStripButton tsBtnISQNext;
        private System.Windows.Forms.ToolStripButton tsBtnISQLast;
        private System.Windows.Forms.ToolStripButton tsBtnISQSave;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.Panel panelPro;
        private System.Windows.Forms.RibbonOrbMenuItem ribOrbTEST;
        /// <summary>
        /// These wizard and topic controls are public, so code outside this form can read and
        /// change them directly. Renaming or retyping them affects those callers too.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTopics;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pBarISQ;
        private System.Windows.Forms.RibbonPanel ribPanelProofing;
        private System.Windows.Forms.RibbonButton ribBtnSpelling;
        private System.Windows.Forms.RibbonCheckBox ribChkSpelling;
        private System.Windows.Forms.RibbonLabel ribbonLabel1;
        private System.Windows.Forms.RibbonLabel ribbonLabel2;
        private Keyoti.RapidSpell.RapidSpellDialog rapidSpellDialog1;
        private System.Windows.Forms.RibbonTab ribTabWizard;
        private System.Windows.Forms.RibbonPanel ribPanWizard;
        private System.Windows.Forms.RibbonButton ribBtnWizard;
        private System.Windows.Forms.Panel panBasicFooter;
        public System.Windows.Forms.LinkLabel lnkStudy;
        private System.Windows.Forms.RibbonButton ribBtnChat;
        private TXTextControl.TextControl textControl2;
        private System.Windows.Forms.ToolStripMenuItem ContextMenu_Text_AI;
        private System.Windows.Forms.TableLayoutPanel panelReview;
        private System.Windows.Forms.Panel panReviewHeader;
        private System.Windows.Forms.Label lblReviewTitle;
        private System.Windows.Forms.FlowLayoutPanel flowReviewButtons;
        private System.Windows.Forms.ContextMenuStrip contextMenu_PF;
        private System.Windows.Forms.Panel panelBasic;
        public System.Windows.Forms.Label lblTopicDescription;
        public TXTextControl.TextControl textControlInfo;
        public System.Windows.Forms.Panel panelTopicDescription;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        public TXTextControl.TextControl textControlTopic;
        public System.Windows.Forms.ComboBox cmbStudies;
        private System.Windows.Forms.Button btnISQCenter;
        private System.Windows.Forms.Button btnISQItalic;
        private System.Windows.Forms.Button btnISQUnderline;
        private System.Windows.Forms.Button btnISQBold;
        private System.Windows.Forms.Button btnISQUndo;
        private System.Windows.Forms.Button btnISQIndent;
        private System.Windows.Forms.Button btnISQBullet;
        /// <summary>
        /// Assigning text that is not valid RTF to RichTextBox.Rtf throws ArgumentException,
        /// whereas the Text property accepts any string as plain text.
        /// </summary>
        public System.Windows.Forms.RichTextBox rtfCaseStudy;
        public System.Windows.Forms.Label lblStudyHeader;
        public System.Windows.Forms.LinkLabel lnkPFOpen;
        public System.Windows.Forms.LinkLabel lnkAI;
        public System.Windows.Forms.LinkLabel lnkPF;
        public System.Windows.Forms.Button btnPF;
        public System.Windows.Forms.Button btnAI;
        public System.Windows.Forms.Button btnISQReview;
        public System.Windows.Forms.Button btnIdea;
        public System.Windows.Forms.LinkLabel lnkHelp;
        public System.Windows.Forms.Button btnHelp;
        public System.Windows.Forms.LinkLabel lnkIdea;
        private System.Windows.Forms.Panel panISQMenu;
        public System.Windows.Forms.Panel panISQTextFormatBar1;
        public System.Windows.Forms.Button btnISQRedo;
        public System.Windows.Forms.Button btnListPF;
        public System.Windows.Forms.LinkLabel linkReview;
        private System.Windows.Forms.Panel panISQPF;
        public System.Windows.Forms.LinkLabel lnkExit;
        private System.Windows.Forms.Panel panBasicHeader;
        internal System.Windows.Forms.Label lblISQHeader;
        private System.Windows.Forms.Panel panISQHelp;
        private System.Windows.Forms.Panel panISQIdea;
        private System.Windows.Forms.Panel panISQReview;
        private System.Windows.Forms.Panel panISQAI;
        internal System.Windows.Forms.ToolStripComboBox toolStripTopics;

        private string helpContextXml;
        private string helpContextPath;
        private string helpContexHomeUrl;
        /// <summary>
        /// Keyed by string. Looking up a key that is absent throws, and adding a duplicate key
        /// throws, so callers need TryGetValue or ContainsKey.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Id.Core.HelpContext.HelpTopic> topics;
        /// <summary>
        /// Maps an integer key to a string. The same duplicate-key and missing-key rules apply as
        /// for any Dictionary.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> reviewlist;
        private ISQbar pbar;
        /// <summary>
        /// Bytes is null until assigned, so reading its Length before then throws
        /// NullReferenceException.
        /// </summary>
        private byte[] Bytes;
        /// <summary>
        /// Timer.Interval rejects values below 1 with ArgumentOutOfRangeException. Minute scaling
        /// also overflows int past 35791 minutes: 35792 * 60000 = 2147520000, which exceeds
        /// 2147483647. A minute setting therefore has to lie in 1..35791 to become a valid
        /// interval.
        /// </summary>
        private System.Windows.Forms.Timer timerLicStatus;
        private bool showrulebarisq;
        private bool showrulebartopic;
        private string chatBrowserHistory;
        /// <summary>
        /// A Dictionary built with the default string comparer compares ordinally and
        /// case-sensitively, so "Summary" and "summary" would be two separate prompt keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, PromptSettings> settingsDictionary;
        private string filePromptsPath;
        private int gripsize;
        private int dgrtemplate;
        /// <summary>
        /// Idle counter, counted against _idleTimeOut. It must be reset on user activity, or the
        /// idle state is entered while the user is working.
        /// </summary>
        private int _idleTicks;
        private bool idle;
        private int _idleTimeOut;
        /// <summary>
        /// A modeless Form that is closed is also disposed, so IdleForm, procStatus, fHyper and
        /// formPopUp each need a new instance after Close, and calling Show on a disposed form
        /// throws ObjectDisposedException. A form shown with ShowDialog is only hidden when it
        /// closes and can be shown again.
        /// </summary>
        private frmIdle IdleForm;
        private string rootDirPrefix;
        private string arg;
        private Id.Core.FileHandler.FileHandler fileHandler1;
        private Id.Core.FileHandler.FileDragDropHandler fileDragDrop;
        /// <summary>
        /// Set when a file should be opened as the form is created, instead of waiting for an
        /// explicit open.
        /// </summary>
        private bool m_LoadFileOnCreate;
        /// <summary>
        /// This list can fill ColorDialog1.CustomColors only after ToArray, and the dialog keeps at
        /// most the first 16 entries.
        /// </summary>
        private System.Collections.Generic.List<int> m_CustomColors;
        private string homePage;
        private Id.Core.IsqTextField.IsqTextField isqf;
        private Id.Core.IdeaTextField.IdeaTextField ideaField;
        private Id.Core.HyperLinkTextField.LinkTextField linkField;
        private Id.Core.HtmlEventHandler.HtmlEventHandler docHandler;
        private Id.Core.TextFieldFormaterHandler.TextFieldFormatter fieldFormatter;
        private Id.Core.DiagramTextField.DiagramTextField diagramField;
        private Id.TRIZ.Matrix40.Matrix mtx;
        private Id.TRIZ.Ideas.IdeaList ideas;
        /// <summary>
        /// On a Dictionary, Add throws for an existing key while the indexer setter replaces that
        /// key's value, so the two behave differently when a template name repeats.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> rtfTemplates;
        private frmStart.StartMode startMode;
        private string startFileName;
        /// <summary>
        /// ArrayList stores every element as object. Value types are boxed on Add, and each read
        /// needs a cast, which throws InvalidCastException when the element has a different type.
        /// </summary>
        private System.Collections.ArrayList myFormatAL;
        private Id.Core.Navigator.Navigator nav;
        private bool navShowToolbar;
        private bool navShowLines;
        private bool navCollapse;
        private string navSelMode;
        /// <summary>
        /// When its list is empty, a BindingSource has Position -1 and Current null, so code that
        /// reads Current must handle that case. bsHeadingsEx behaves the same way.
        /// </summary>
        private System.Windows.Forms.BindingSource bsHeadings;
        private System.Windows.Forms.BindingSource bsHeadingsEx;
        /// <summary>
        /// StringCollection accepts duplicates, so a path opened again appears twice in recentFiles
        /// unless it is removed before it is added back.
        /// </summary>
        private int maxFiles;
        /// <summary>
        /// Recent-file list. It is expected to be limited by maxFiles.
        /// </summary>
        private System.Collections.Specialized.StringCollection recentFiles;
        private string helpUrl;
        private string searchUrl;
        /// <summary>
        /// If used as a FileDialog.Filter, a filter string needs description and pattern pairs
        /// separated by '|', as in "Text|*.txt|All|*.*". An odd number of parts makes that setter
        /// throw ArgumentException.
        /// </summary>
        private string filesFilter1;
        private string filesFilter2;
        private Id.Core.Thumb.Thumb thumbnail;
        private bool downloadAuto;
        private string downloadXml;
        private string downloadFile;
        private Id.Core.UpdateManager.Updater updater;
        private bool fullScreen;
        /// <summary>
        /// A stored splitter distance has to be checked against the container's current size before
        /// it is applied. For example, 900 pixels in a container 700 pixels wide is out of range
        /// and throws.
        /// </summary>
        private int splitDistance;
        private bool thumbPanel;
        private bool pageView;
        private int zoomFactor;
        private frmProc procStatus;
        private string currentTemplateExt;
        private string currentTemplate;
        private string currentTemplateId;
        private string currentTemplateDirections;
        private string currentTemplateFilter;
        private string currentTemplateFilters;
        private string currentTemplateTabProduct;
        private System.Collections.Specialized.StringCollection templates;
        /// <summary>
        /// Point and Size are structs, so reading one of these fields gives a copy, and a field
        /// that was never assigned is (0,0). A Location set on a form before Show only takes effect
        /// when its StartPosition is Manual.
        /// </summary>
        private System.Drawing.Point locationIdeas;
        private System.Drawing.Point locationMatrix;
        private System.Drawing.Point locationBrowser;
        private System.Drawing.Point locationSearch;
        private System.Drawing.Point locationImgViewer;
        private System.Drawing.Size sizeBrowser;
        private Id.TRIZ.PFLauncher.PfLauncher launcher;
        private Id.Core.IdObjects.IdObj.PfCollection formulators;
        private Id.Core.DirectionTextField.DirectTextField directf;
        private bool ideaAutoCopy;
        private string ideaTitle;
        private bool ideaSaveOpen;
        private bool ideaCreated;
        private bool ideaRate;
        private bool ideaCheck;
        private bool ideaTitleInsert;
        private string diagramCopyName;
        private string diagramName;
        private string diagramContent;
        private bool ideasDirty;
        /// <summary>
        /// targetTX is a reference, so assigning one of the editors to it points at that same
        /// control. Edits made through targetTX change that editor's document, and nothing is
        /// copied.
        /// </summary>
        private TXTextControl.TextControl targetTX;
        private string reportFolder;
        private string reportFooter;
        private string reportHeader;
        private string toolbar;
        private System.Collections.Generic.List<TRIZToolBar> toolbarItems;
        private bool submitedMode;
        private string tmpName;
        private string tmpImageFolder;
        private string tmpRoot;
        private Id.Core.ImageViewer.ImageViewer viewer;
        private System.Collections.Generic.List<Id.Core.ImageViewer.MyPic> pictures;
        private string imageFilter;
        /// <summary>
        /// Counters for left and right key presses that should be ignored.
        /// </summary>
        private int SuppressKeyLeft;
        /// <summary>
        /// Being ints rather than bools, SuppressKeyLeft and SuppressKeyRight can record several
        /// pending presses, not just one.
        /// </summary>
        private int SuppressKeyRight;
        private bool showContextBar;
        private frmHyperLink fHyper;
        private Id.TRIZ.RefineBuilder.RefBuilder rfBuilder;
        private string pathRefine;
        /// <summary>
        /// A Font cannot be changed after it is created, so a new size or style means building a
        /// new Font, for example new Font(theFont, FontStyle.Bold).
        /// </summary>
        private System.Drawing.Font theFont;
        private string activeRibbonTab;
        private bool ribbonView;
        private bool ribbonMinimize;
        private string ribbonXmlQuickMenu;
        /// <summary>
        /// Each quick access button with the quick menu check box that shows or hides it.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Windows.Forms.RibbonButton, System.Windows.Forms.RibbonCheckBox> quickMenuBinding;
        private int curBullet;
        private int curNumber;
        private string mailUser;
        private string mailCompany;
        private string mailPhone;
        private System.Windows.Forms.ToolStripStatusLabel lblLic;
        private System.Windows.Forms.ToolStripStatusLabel lblType;
        private string licPass;
        private string licFile;
        private string licReg;
        private int licSeed;
        private bool licLog;
        private System.Drawing.Size ideaListSize;
        private System.Drawing.Size ImgViewerSize;
        private string zoomLiteBrowser;
        private bool firstZoom;
        private bool ctrlFlag;
        private bool projectLoaded;
        private frmPopUp formPopUp;
        private bool positionFlag;
        private bool contextBarFlag;
        private System.Drawing.Point curSelection;
        private int lastX;
        private int lastY;
        private MouseDirection mouseDir;
        private System.Windows.Forms.ToolTip toolTip1;
        private string language;
        private System.Drawing.Size searchSize;
        private System.Drawing.Point searchLocation;
        private bool showComrise;
        private System.Collections.Specialized.StringCollection languages;
        /// <summary>
        /// Current count of error-recovery attempts. Once it reaches ERR_RECOVERY_ATTEMPT_COUNT, no
        /// further attempts are made, which keeps a repeating failure from looping without end.
        /// </summary>
        private int err_recovery_attempt;
        /// <summary>
        /// Despite its capitals, this is a mutable field and not a constant, and it is 0 until
        /// assigned. With a limit of 3, attempts 0, 1 and 2 run and the fourth is refused.
        /// </summary>
        private int ERR_RECOVERY_ATTEMPT_COUNT;
        private int argSeed;
        private string idProductName;
        /// <summary>
        /// Drag-and-drop state. internalDrop tells a drag that started inside the editor apart from
        /// one coming from outside, and dragPos holds the input position under the cursor.
        /// </summary>
        private int dropCurrentLeftIndent;
        private bool hyperLinkEntered;
        private bool internalDrop;
        private TXTextControl.InputPosition dragPos;
        private string licKey;
        private string licHost;
        private Id.Core.LicenseCrypt.LicenseCryptManager lic1;
        private string productId;
        private string eMail;
        /// <summary>
        /// Key/value pairs naming where diagrams, ideas and directions are submitted. A
        /// KeyValuePair is a struct, so its default has null Key and Value until it is assigned.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> submitTargetDgr;
        private System.Collections.Generic.KeyValuePair<string, string> submitTargetIdea;
        private System.Collections.Generic.KeyValuePair<string, string> submitTargetDir;
        private string urlDiagram;
        private string urlDiagramFuncModeling;
        private string urlIdea;
        private System.Collections.Generic.Dictionary<string, string> TargetTopics;
        /// <summary>
        /// XmlDocument.SelectSingleNode returns null when the XPath matches nothing, and XPath
        /// matches element and attribute names case-sensitively.
        /// </summary>
        private System.Xml.XmlDocument TargetISQTopics;
        private System.Drawing.Size ribbonSize;
        private string buyNowPhone;
        private string hostIPPath;
        private string searchIndex;
        private string searchRootDir;
        private string[] searchRootDirs;
        private string searchExcludeDir;
        private string[] searchExcludeDirs;
        private string templatesXML;
        private System.Collections.Generic.Dictionary<string, string> styles;
        private string style;
        private string tmpLastActivePfId;
        private bool FHBR_Failed;
        private bool sleep_mode;
        private int sessiontimeout;
        private string storagetopic;
        private string wzconfig;
        private ISQwizard wz;
        /// <summary>
        /// wzcurindex starts at 0, which is also the first valid index of any list, so a value of 0
        /// alone does not show that no position was chosen.
        /// </summary>
        private int wzcurindex;
        private string rtfbullet;
        private WizardQuestionnaire wzquestionnaire;
        /// <summary>
        /// basicView is internal, so other types in the same assembly can read and change it
        /// directly.
        /// </summary>
        internal bool basicView;
        private bool statusbarpanel;
        private bool showProofing;
        private bool spelling;
        private bool showChat;
        private string apikey;
        private string apiReg;
        private Id.TRIZ.OpenAIChat.OpenAIChat chat;
        /// <summary>
        /// These AI settings are kept as text, so any numeric use needs parsing. int.Parse throws
        /// FormatException on text such as "abc", where int.TryParse returns false instead.
        /// </summary>
        private string aiuserid;
        private string airandom;
        private string aitop;
        private string aimaxtokens;
        private string aimodel;
        private string aieffort;
        private bool aiRagShow;
        private int aiRagMaxDocuments;
        private System.Collections.Specialized.StringCollection aiModels1;
        private System.Collections.Specialized.StringCollection aiModels2;
        private bool wzadvtools;
        private string[] refids;
        /// <summary>
        /// Load-state flags. Code that touches controls which only exist after the form is shown
        /// can check these first.
        /// </summary>
        private bool mainFormShown;
        private bool panelProShown;
        private bool wizardshow;
        /// <summary>
        /// Wizard splitter distances in pixels. A value larger than the container, or below the
        /// panel minimum size, makes SplitContainer throw when it is applied.
        /// </summary>
        private int wzsplitdistance_h;
        private int wzsplitdistance_v;
        private int wzsplitdistance_h_1;
        private string wzview;
        private System.Collections.Generic.Dictionary<string, TemplatePF> templatesPF;
        /// <summary>
        /// C# names are case-sensitive, so templatespf and templatesPF are two unrelated fields of
        /// different types.
        /// </summary>
        private string templatespf;
        /// <summary>
        /// mainformloaded and mainFormShown are two distinct fields with separate values, so
        /// setting one leaves the other unchanged.
        /// </summary>
        private bool mainformloaded;
        private bool topicmodestart;

        /// <summary>
        /// Tells Windows whether the system or display may sleep while this thread runs. Flags set
        /// without the continuous bit apply only once. Flags set with it stay in force until
        /// changed, so they must be cleared again, or the machine never sleeps while the app is
        /// open.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

        /// <summary>
        /// Returns the console window handle of this process, or IntPtr.Zero when no console is
        /// attached, which is the usual case for a Windows Forms app.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetConsoleWindow", ExactSpelling = true)]
        private static extern System.IntPtr GetConsoleWindow();

        /// <summary>
        /// Frees an icon handle, such as one from Bitmap.GetHicon or Icon.Handle created from a
        /// bitmap. Such handles are not released by the garbage collector, so each one must be
        /// passed here exactly once after its last use.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "DestroyIcon", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool DestroyIcon(System.IntPtr handle);

        /// <summary>
        /// Only one window can hold the clipboard at a time, so this call fails while another
        /// process has it open. Every successful open must be followed by CloseClipboard on all
        /// paths, including exceptions, or other applications lose access to the clipboard.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "OpenClipboard", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool OpenClipboard(System.IntPtr hWndNewOwner);

        /// <summary>
        /// CloseClipboard releases the clipboard taken by OpenClipboard. After this call, any
        /// handle obtained from GetClipboardData must no longer be used.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "CloseClipboard", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool CloseClipboard();

        /// <summary>
        /// The returned handle belongs to the clipboard, not to the caller. It is valid only until
        /// CloseClipboard and must not be freed. It is IntPtr.Zero when the format is absent or the
        /// call fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetClipboardData", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern System.IntPtr GetClipboardData(uint format);

        /// <summary>
        /// Can be called without opening the clipboard, so it is a cheap check before OpenClipboard
        /// and GetClipboardData. The answer can still change before the data is read.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "IsClipboardFormatAvailable", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool IsClipboardFormatAvailable(uint format);
    }
}
