using System;
using System.Drawing;
using System.Media;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;


using Id.Core.Navigator;
using Id.Core.BaseTextField;
using Id.Core.FileHandler;
using Id.Core.IdObjects;
using Id.Core.LiteBrowser;
using Id.Core.DiagramTextField;
using Id.Core.IdeaTextField;
using Id.Core.IsqTextField;
using Id.Core.Thumb;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.LicenseCrypt;
using Id.Core.UpdateManager;

using Id.TRIZ.Ideas;
using Id.TRIZ.Matrix40;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.IspProject;

using TXTextControl;

// HTML Event Handlers
using Id.Core.HtmlEventHandler;

using Id.Core.HyperLinkTextField;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {
		/// <summary>
		/// Creates every control and suspends layout on the containers, then runs
		/// InitializeMenus, InitializeRibbonTabs, InitializeTableTabAndBasicView and
		/// InitializeBasicViewPanels in order. Those parts use the fields assigned
		/// here, so these calls must stay last.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.textControlTopic = new TXTextControl.TextControl();
			this.panISQTextFormatBar1 = new System.Windows.Forms.Panel();
			this.cmbStudies = new System.Windows.Forms.ComboBox();
			this.btnISQCenter = new System.Windows.Forms.Button();
			this.btnISQItalic = new System.Windows.Forms.Button();
			this.btnISQUnderline = new System.Windows.Forms.Button();
			this.btnISQBold = new System.Windows.Forms.Button();
			this.btnISQUndo = new System.Windows.Forms.Button();
			this.btnISQIndent = new System.Windows.Forms.Button();
			this.btnISQRedo = new System.Windows.Forms.Button();
			this.btnISQBullet = new System.Windows.Forms.Button();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.panelTools = new System.Windows.Forms.Panel();
			this.btnToolClose = new System.Windows.Forms.Button();
			this.tabTools = new System.Windows.Forms.TabControl();
			this.tabPageThumb = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.imgList1 = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.textControl1 = new TXTextControl.TextControl();
			this.tsISQNavigator = new System.Windows.Forms.ToolStrip();
			this.toolStripTopics = new System.Windows.Forms.ToolStripComboBox();
			this.tsBtnISQFirst = new System.Windows.Forms.ToolStripButton();
			this.tsBtnISQPrev = new System.Windows.Forms.ToolStripButton();
			this.tsBtnISQNext = new System.Windows.Forms.ToolStripButton();
			this.tsBtnISQLast = new System.Windows.Forms.ToolStripButton();
			this.tsBtnISQSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.cmdRulers = new System.Windows.Forms.Button();
			this.rulerBar2 = new TXTextControl.RulerBar();
			this.rulerBar1 = new TXTextControl.RulerBar();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.textControl3 = new TXTextControl.TextControl();
			this.brw = new Id.Core.LiteBrowser.Editor();
			this.statusBarPanel = new System.Windows.Forms.Panel();
			this.panelZoom = new System.Windows.Forms.TableLayoutPanel();
			this.zoomPlus1 = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.ContextMenu_Status = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsMenuStausCopyUrl = new System.Windows.Forms.ToolStripMenuItem();
			this.Url = new System.Windows.Forms.ToolStripStatusLabel();
			this.UrlEx = new System.Windows.Forms.ToolStripStatusLabel();
			this.Message = new System.Windows.Forms.ToolStripStatusLabel();
			this.Sep0 = new System.Windows.Forms.ToolStripStatusLabel();
			this.Img = new System.Windows.Forms.ToolStripStatusLabel();
			this.Type = new System.Windows.Forms.ToolStripStatusLabel();
			this.Sep1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.SpaceSep = new System.Windows.Forms.ToolStripStatusLabel();
			this.ImgLic = new System.Windows.Forms.ToolStripStatusLabel();
			this.License = new System.Windows.Forms.ToolStripStatusLabel();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.zoomMinus1 = new System.Windows.Forms.Button();
			this.lblZoom = new System.Windows.Forms.Label();
			this.ContextMenu_Text = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ContextMenu_Text_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_AI = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_Text_Zoom = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_25 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_50 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_75 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_100 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_110 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_130 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_150 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_200 = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Zoom_300 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_Text_CopyToDiagram = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_Text_Character = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Paragraph = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_BulletsAndNumbering = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuLinkEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuLinkOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_InsertTable = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_TableProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.separatorObjects = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_Text_Diagram = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuDiagram = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Topic = new System.Windows.Forms.ToolStripMenuItem();
			this.topicRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topicDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.topicStylesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Idea = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuIdea = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Refine = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Text_Source = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_TextFrames = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ContextMenu_TextFrames_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_TextFrames_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_TextFrames_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Images = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ContextMenu_Images_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Images_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenu_Images_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.ContextMenu_Images_FormatImage = new System.Windows.Forms.ToolStripMenuItem();
			this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			this.ribbon1 = new System.Windows.Forms.Ribbon();
			this.ribOrbMenuNew = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribSepNewTitle = new System.Windows.Forms.RibbonSeparator();
			this.ribOrbMenuOpen = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribOrbMenuSave = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribOrbMenuSaveAs = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribOrbRecentSeparator = new System.Windows.Forms.RibbonSeparator();
			this.ribOrbMenuRecent = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribOrbPrintSeparator = new System.Windows.Forms.RibbonSeparator();
			this.ribbonOrbMenuPrint = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribDescriptionMenuPrint = new System.Windows.Forms.RibbonDescriptionMenuItem();
			this.ribDescriptionMenuPageSetup = new System.Windows.Forms.RibbonDescriptionMenuItem();
			this.ribDescriptionMenuPrintPreview = new System.Windows.Forms.RibbonDescriptionMenuItem();
			this.ribOrbSeparatorExport = new System.Windows.Forms.RibbonSeparator();
			this.ribOrbMenuExport = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribExportSep = new System.Windows.Forms.RibbonSeparator();
			this.ribExportHtml = new System.Windows.Forms.RibbonDescriptionMenuItem();
			this.ribExportRtf = new System.Windows.Forms.RibbonDescriptionMenuItem();
			this.ribOrbExportSeparator = new System.Windows.Forms.RibbonSeparator();
			this.ribOrbMenuHelp = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribOrbMenuAbout = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribOrbMenuClose = new System.Windows.Forms.RibbonButton();
			this.ribOrbOptBtnLic = new System.Windows.Forms.RibbonButton();
			this.ribOrbOptBtnOption = new System.Windows.Forms.RibbonButton();
			this.ribQuickMenuRibbonSepFile = new System.Windows.Forms.RibbonSeparator();
			this.ribQuickMenuOpen = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonSave = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonPrint = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonReport = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonSepEditing = new System.Windows.Forms.RibbonSeparator();
			this.ribQuickMenuRibbonUndo = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonRedo = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonCopy = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonCut = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonPaste = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonSepIWB = new System.Windows.Forms.RibbonSeparator();
			this.ribQuickMenuRibbonDiagram = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonIdeas = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonTree = new System.Windows.Forms.RibbonCheckBox();
			this.ribQuickMenuRibbonSep1 = new System.Windows.Forms.RibbonSeparator();
			this.ribQuickMenuRibbonMin = new System.Windows.Forms.RibbonButton();
			this.ribQuickMenuRibbonCheckAll = new System.Windows.Forms.RibbonButton();
			this.ribQuickMenuRibbonReset = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickOpen = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickSave = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickUndo = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickRedo = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickCopy = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickCut = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickPaste = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickReport = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickPrint = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickDiagram = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickIdea = new System.Windows.Forms.RibbonButton();
			this.ribBtnQuickTree = new System.Windows.Forms.RibbonButton();
			this.ribTabHost = new System.Windows.Forms.RibbonTab();
			this.ribPanelClipboard = new System.Windows.Forms.RibbonPanel();
			this.ribBtnPaste = new System.Windows.Forms.RibbonButton();
			this.ribBtnPasteDrop = new System.Windows.Forms.RibbonButton();
			this.ribBtnPasteSpecial = new System.Windows.Forms.RibbonButton();
			this.ribSeparatorClipboard = new System.Windows.Forms.RibbonSeparator();
			this.ribBtnCut = new System.Windows.Forms.RibbonButton();
			this.ribBtnCopy = new System.Windows.Forms.RibbonButton();
			this.ribBtnPaint = new System.Windows.Forms.RibbonButton();
			this.ribbonButtonList1 = new System.Windows.Forms.RibbonButtonList();
			this.ribPanelFont = new System.Windows.Forms.RibbonPanel();
			this.ribGrpFontFamily = new System.Windows.Forms.RibbonItemGroup();
			this.ribCmbFont = new System.Windows.Forms.RibbonComboBox();
			this.ribHostFont = new System.Windows.Forms.RibbonHost();
			this.lstBoxFontName = new System.Windows.Forms.ListBox();
			this.ribCmbFontSize = new System.Windows.Forms.RibbonComboBox();
			this.ribGrpFntSize = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnFontShrink = new System.Windows.Forms.RibbonButton();
			this.ribBtnFontGrow = new System.Windows.Forms.RibbonButton();
			this.ribColorBack = new System.Windows.Forms.RibbonColorChooser();
			this.ribColorFore = new System.Windows.Forms.RibbonColorChooser();
			this.ribHostColorPicker = new System.Windows.Forms.RibbonHost();
			this.colorPicker1 = new Id.Core.ColorPicker.ColorPicker();
			this.ribGrpFntInput = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnFontBold = new System.Windows.Forms.RibbonButton();
			this.ribBtnFontItalic = new System.Windows.Forms.RibbonButton();
			this.ribBtnFontUnderLine = new System.Windows.Forms.RibbonButton();
			this.ribBtnFontStrike = new System.Windows.Forms.RibbonButton();
			this.ribBtnFontSubscript = new System.Windows.Forms.RibbonButton();
			this.ribBtnFontSuperScript = new System.Windows.Forms.RibbonButton();
			this.ribPanelParagraph = new System.Windows.Forms.RibbonPanel();
			this.ribGroupFormatList = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnBulletList = new System.Windows.Forms.RibbonButton();
			this.ribBulletListSeparator = new System.Windows.Forms.RibbonSeparator();
			this.ribBtnListBulletList = new System.Windows.Forms.RibbonButtonList();
			this.ribBtn_0 = new System.Windows.Forms.RibbonButton();
			this.ribBtn_1 = new System.Windows.Forms.RibbonButton();
			this.ribBtn_2 = new System.Windows.Forms.RibbonButton();
			this.ribBtn_3 = new System.Windows.Forms.RibbonButton();
			this.ribBtn_4 = new System.Windows.Forms.RibbonButton();
			this.ribBtnFormatDialog = new System.Windows.Forms.RibbonButton();
			this.ribBtnNumberList = new System.Windows.Forms.RibbonButton();
			this.ribNumberListSeparator = new System.Windows.Forms.RibbonSeparator();
			this.ribBtnListNumberList = new System.Windows.Forms.RibbonButtonList();
			this.ribBtnNum_0 = new System.Windows.Forms.RibbonButton();
			this.ribBtnNum_1 = new System.Windows.Forms.RibbonButton();
			this.ribBtnNum_2 = new System.Windows.Forms.RibbonButton();
			this.ribBtnNum_3 = new System.Windows.Forms.RibbonButton();
			this.ribBtnNumerListDialog = new System.Windows.Forms.RibbonButton();
			this.ribParButtons = new System.Windows.Forms.RibbonItemGroup();
			this.ribParLeft = new System.Windows.Forms.RibbonButton();
			this.ribParCenter = new System.Windows.Forms.RibbonButton();
			this.ribParRight = new System.Windows.Forms.RibbonButton();
			this.ribParJustify = new System.Windows.Forms.RibbonButton();
			this.ribGroupIndent = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnIndentLeft = new System.Windows.Forms.RibbonButton();
			this.ribBtnIndentRight = new System.Windows.Forms.RibbonButton();
			this.ribBtnShowChars = new System.Windows.Forms.RibbonButton();
			this.ribPanelEditing = new System.Windows.Forms.RibbonPanel();
			this.ribBtnFind = new System.Windows.Forms.RibbonButton();
			this.ribBtnReplace = new System.Windows.Forms.RibbonButton();
			this.ribBtnSelect = new System.Windows.Forms.RibbonButton();
			this.ribPanelStyles = new System.Windows.Forms.RibbonPanel();
			this.ribBtnStyles = new System.Windows.Forms.RibbonButton();
			this.ribTabInsert = new System.Windows.Forms.RibbonTab();
			this.ribPanelPages = new System.Windows.Forms.RibbonPanel();
			this.ribBtnPageBlank = new System.Windows.Forms.RibbonButton();
			this.ribBtnPageBreak = new System.Windows.Forms.RibbonButton();
			this.ribPanelTables = new System.Windows.Forms.RibbonPanel();
			this.ribBtnTable = new System.Windows.Forms.RibbonButton();
			this.ribPanelImages = new System.Windows.Forms.RibbonPanel();
			this.ribBtnImage = new System.Windows.Forms.RibbonButton();
			this.ribPanelLinks = new System.Windows.Forms.RibbonPanel();
			this.ribBtnHyperlink = new System.Windows.Forms.RibbonButton();
			this.ribTabView = new System.Windows.Forms.RibbonTab();
			this.rinPanelDocView = new System.Windows.Forms.RibbonPanel();
			this.ribBtnDraft = new System.Windows.Forms.RibbonButton();
			this.ribBtnPrintLayout = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom25 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom50 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom75 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom100 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom110 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom130 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom150 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom200 = new System.Windows.Forms.RibbonButton();
			this.ribBtnZoom300 = new System.Windows.Forms.RibbonButton();
			this.ribbonSeparator1 = new System.Windows.Forms.RibbonSeparator();
			this.ribBtnNavigator = new System.Windows.Forms.RibbonButton();
			this.ribbonSeparator2 = new System.Windows.Forms.RibbonSeparator();
			this.ribBtnImageVeiwer = new System.Windows.Forms.RibbonButton();
			this.ribPanelShow = new System.Windows.Forms.RibbonPanel();
			this.ribChkThumb = new System.Windows.Forms.RibbonCheckBox();
			this.ribChkRulers = new System.Windows.Forms.RibbonCheckBox();
			this.ribChkStatusBar = new System.Windows.Forms.RibbonCheckBox();
			this.ribLbl1 = new System.Windows.Forms.RibbonLabel();
			this.ribLbl2 = new System.Windows.Forms.RibbonLabel();
			this.ribPanelPageSetup = new System.Windows.Forms.RibbonPanel();
			this.ribBtnOrientation = new System.Windows.Forms.RibbonButton();
			this.ribBtnPortrait = new System.Windows.Forms.RibbonButton();
			this.ribBtnLandscape = new System.Windows.Forms.RibbonButton();
			this.ribPanelProofing = new System.Windows.Forms.RibbonPanel();
			this.ribBtnSpelling = new System.Windows.Forms.RibbonButton();
			this.ribChkSpelling = new System.Windows.Forms.RibbonCheckBox();
			this.ribbonLabel1 = new System.Windows.Forms.RibbonLabel();
			this.ribbonLabel2 = new System.Windows.Forms.RibbonLabel();
			this.ribTabProduct = new System.Windows.Forms.RibbonTab();
			this.ribPanelIWB = new System.Windows.Forms.RibbonPanel();
			this.ribBtnDiagram = new System.Windows.Forms.RibbonButton();
			this.ribBtnDgrNew = new System.Windows.Forms.RibbonButton();
			this.ribBtnDgrOpen = new System.Windows.Forms.RibbonButton();
			this.ribBtnIdeaList = new System.Windows.Forms.RibbonButton();
			this.ribBtnMatrix = new System.Windows.Forms.RibbonButton();
			this.ribBtnRefine = new System.Windows.Forms.RibbonButton();
			this.ribBtnSearch = new System.Windows.Forms.RibbonButton();
			this.ribBtnReport = new System.Windows.Forms.RibbonButton();
			this.ribBtnChat = new System.Windows.Forms.RibbonButton();
			this.ribPanelAdditionalTools = new System.Windows.Forms.RibbonPanel();
			this.ribTableTools = new System.Windows.Forms.RibbonTab();
			this.ribPanTable = new System.Windows.Forms.RibbonPanel();
			this.ribBtnTableSelect = new System.Windows.Forms.RibbonButton();
			this.ribBtnSelectCell = new System.Windows.Forms.RibbonButton();
			this.ribBtnSelectColumn = new System.Windows.Forms.RibbonButton();
			this.ribBtnSelectRow = new System.Windows.Forms.RibbonButton();
			this.ribBtnSelectTable = new System.Windows.Forms.RibbonButton();
			this.ribBtnViewGridLines = new System.Windows.Forms.RibbonButton();
			this.ribBtnTableProperties = new System.Windows.Forms.RibbonButton();
			this.ribPanelRowColumns = new System.Windows.Forms.RibbonPanel();
			this.ribBtnMainDeleteTable = new System.Windows.Forms.RibbonButton();
			this.ribBtnDeleteCell = new System.Windows.Forms.RibbonButton();
			this.ribBtnMoveCellsLeft = new System.Windows.Forms.RibbonButton();
			this.ribBtnDeleteWholeRow = new System.Windows.Forms.RibbonButton();
			this.ribBtnDeleteWholeColumn = new System.Windows.Forms.RibbonButton();
			this.ribBtnDeleteColumns = new System.Windows.Forms.RibbonButton();
			this.ribBtnDeleteRows = new System.Windows.Forms.RibbonButton();
			this.ribBtnDeleteTable = new System.Windows.Forms.RibbonButton();
			this.ribBtnRowInsertAbove = new System.Windows.Forms.RibbonButton();
			this.ribBtnRowBelow = new System.Windows.Forms.RibbonButton();
			this.ribBtnColInsertLeft = new System.Windows.Forms.RibbonButton();
			this.ribBtnColInsertRight = new System.Windows.Forms.RibbonButton();
			this.ribPanelMerge = new System.Windows.Forms.RibbonPanel();
			this.ribBtmMergeCells = new System.Windows.Forms.RibbonButton();
			this.ribBtnSplitCells = new System.Windows.Forms.RibbonButton();
			this.ribBtnSplitTable = new System.Windows.Forms.RibbonButton();
			this.ribBtnSplitTableAbove = new System.Windows.Forms.RibbonButton();
			this.ribBtnSpliTableBelow = new System.Windows.Forms.RibbonButton();
			this.ribPanelAlignment = new System.Windows.Forms.RibbonPanel();
			this.ribGroupAlignTop = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnAlignTopLeft = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignTopCenter = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignTopRight = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignTopJustified = new System.Windows.Forms.RibbonButton();
			this.ribGroupAlignMiddle = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnAlignMiddleLeft = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignMiddleCenter = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignMiddleRight = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignMiddleJustified = new System.Windows.Forms.RibbonButton();
			this.ribGroupAlignBottom = new System.Windows.Forms.RibbonItemGroup();
			this.ribBtnAlignBottomLeft = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignBottomCenter = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignBottomRight = new System.Windows.Forms.RibbonButton();
			this.ribBtnAlignBottomJustified = new System.Windows.Forms.RibbonButton();
			this.ribTabObjects = new System.Windows.Forms.RibbonTab();
			this.ribPanObjDiagram = new System.Windows.Forms.RibbonPanel();
			this.ribBtnObjDiagram = new System.Windows.Forms.RibbonButton();
			this.ribBtnObjDgrRename = new System.Windows.Forms.RibbonButton();
			this.ribBtnObjDgrOpen = new System.Windows.Forms.RibbonButton();
			this.ribSepObjDiagram = new System.Windows.Forms.RibbonSeparator();
			this.ribPanObjDgrCut = new System.Windows.Forms.RibbonButton();
			this.ribPanObjDgrCopy = new System.Windows.Forms.RibbonButton();
			this.ribPanObjDgrDelete = new System.Windows.Forms.RibbonButton();
			this.ribPanObjIdea = new System.Windows.Forms.RibbonPanel();
			this.ribBtnObjIdea = new System.Windows.Forms.RibbonButton();
			this.ribPanObjTopic = new System.Windows.Forms.RibbonPanel();
			this.ribBtnObjTopic = new System.Windows.Forms.RibbonButton();
			this.ribBtnObjTopicRename = new System.Windows.Forms.RibbonButton();
			this.ribBtnObjTopicDelete = new System.Windows.Forms.RibbonButton();
			this.ribbonSeparator3 = new System.Windows.Forms.RibbonSeparator();
			this.ribBtnObjTopicCustom = new System.Windows.Forms.RibbonButton();
			this.ribPanObjRef = new System.Windows.Forms.RibbonPanel();
			this.ribBtnObjRef = new System.Windows.Forms.RibbonButton();
			this.ribTabWizard = new System.Windows.Forms.RibbonTab();
			this.ribPanWizard = new System.Windows.Forms.RibbonPanel();
			this.ribBtnWizard = new System.Windows.Forms.RibbonButton();
			this.cmbFontName = new System.Windows.Forms.ComboBox();
			this.cmbFontSize = new System.Windows.Forms.ComboBox();
			this.ribBtnLeftIndent = new System.Windows.Forms.RibbonButton();
			this.ribGgroupIndent = new System.Windows.Forms.RibbonItemGroup();
			this.btnRibbonMin = new System.Windows.Forms.PictureBox();
			this.tableInfoPanel = new System.Windows.Forms.TableLayoutPanel();
			this.btnInfo = new System.Windows.Forms.PictureBox();
			this.btnUserGuide = new System.Windows.Forms.PictureBox();
			this.ribHostFontSize = new System.Windows.Forms.RibbonHost();
			this.IdleTimer = new System.Windows.Forms.Timer(this.components);
			this.miniToolStrip = new System.Windows.Forms.ToolStrip();
			this.panelPro = new System.Windows.Forms.Panel();
			this.pBarISQ = new System.Windows.Forms.Panel();
			this.cmbTopics = new System.Windows.Forms.ComboBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.rapidSpellDialog1 = new Keyoti.RapidSpell.RapidSpellDialog(this.components);
			this.panBasicFooter = new System.Windows.Forms.Panel();
			this.lnkExit = new System.Windows.Forms.LinkLabel();
			this.lnkStudy = new System.Windows.Forms.LinkLabel();
			this.textControl2 = new TXTextControl.TextControl();
			this.panelReview = new System.Windows.Forms.TableLayoutPanel();
			this.panReviewHeader = new System.Windows.Forms.Panel();
			this.lblReviewTitle = new System.Windows.Forms.Label();
			this.flowReviewButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.contextMenu_PF = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.panelBasic = new System.Windows.Forms.Panel();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.panelTopicDescription = new System.Windows.Forms.Panel();
			this.lblTopicDescription = new System.Windows.Forms.Label();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.rtfCaseStudy = new System.Windows.Forms.RichTextBox();
			this.lblStudyHeader = new System.Windows.Forms.Label();
			this.panISQMenu = new System.Windows.Forms.Panel();
			this.panISQAI = new System.Windows.Forms.Panel();
			this.btnAI = new System.Windows.Forms.Button();
			this.lnkAI = new System.Windows.Forms.LinkLabel();
			this.panISQPF = new System.Windows.Forms.Panel();
			this.btnPF = new System.Windows.Forms.Button();
			this.lnkPFOpen = new System.Windows.Forms.LinkLabel();
			this.btnListPF = new System.Windows.Forms.Button();
			this.lnkPF = new System.Windows.Forms.LinkLabel();
			this.panISQReview = new System.Windows.Forms.Panel();
			this.btnISQReview = new System.Windows.Forms.Button();
			this.linkReview = new System.Windows.Forms.LinkLabel();
			this.panISQHelp = new System.Windows.Forms.Panel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.lnkHelp = new System.Windows.Forms.LinkLabel();
			this.panISQIdea = new System.Windows.Forms.Panel();
			this.btnIdea = new System.Windows.Forms.Button();
			this.lnkIdea = new System.Windows.Forms.LinkLabel();
			this.textControlInfo = new TXTextControl.TextControl();
			this.panBasicHeader = new System.Windows.Forms.Panel();
			this.lblISQHeader = new System.Windows.Forms.Label();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.panISQTextFormatBar1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panelTools.SuspendLayout();
			this.tabTools.SuspendLayout();
			this.tabPageThumb.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tsISQNavigator.SuspendLayout();
			this.statusBarPanel.SuspendLayout();
			this.panelZoom.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.ContextMenu_Status.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.ContextMenu_Text.SuspendLayout();
			this.ContextMenu_TextFrames.SuspendLayout();
			this.ContextMenu_Images.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnRibbonMin)).BeginInit();
			this.tableInfoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnUserGuide)).BeginInit();
			this.panelPro.SuspendLayout();
			this.panBasicFooter.SuspendLayout();
			this.panelReview.SuspendLayout();
			this.panReviewHeader.SuspendLayout();
			this.panelBasic.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.panelTopicDescription.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.panISQMenu.SuspendLayout();
			this.panISQAI.SuspendLayout();
			this.panISQPF.SuspendLayout();
			this.panISQReview.SuspendLayout();
			this.panISQHelp.SuspendLayout();
			this.panISQIdea.SuspendLayout();
			this.panBasicHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer4
			// 
			this.splitContainer4.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.splitContainer4, "splitContainer4");
			this.splitContainer4.Name = "splitContainer4";
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer4.Panel1.Controls.Add(this.textControlTopic);
			this.splitContainer4.Panel1.Controls.Add(this.panISQTextFormatBar1);
			resources.ApplyResources(this.splitContainer4.Panel1, "splitContainer4.Panel1");
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.BackColor = System.Drawing.Color.White;
			// 
			// textControlTopic
			// 
			this.textControlTopic.BackColor = System.Drawing.Color.White;
			this.textControlTopic.BorderStyle = TXTextControl.BorderStyle.NoBorder;
			resources.ApplyResources(this.textControlTopic, "textControlTopic");
			this.textControlTopic.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.textControlTopic.HideSelection = false;
			this.textControlTopic.Name = "textControlTopic";
			this.textControlTopic.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textControlTopic.Tag = "";
			this.textControlTopic.TextBackColor = System.Drawing.Color.White;
			this.textControlTopic.ViewMode = TXTextControl.ViewMode.Normal;
			// 
			// panISQTextFormatBar1
			// 
			resources.ApplyResources(this.panISQTextFormatBar1, "panISQTextFormatBar1");
			this.panISQTextFormatBar1.BackColor = System.Drawing.Color.Transparent;
			this.panISQTextFormatBar1.Controls.Add(this.cmbStudies);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQCenter);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQItalic);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQUnderline);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQBold);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQUndo);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQIndent);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQRedo);
			this.panISQTextFormatBar1.Controls.Add(this.btnISQBullet);
			this.panISQTextFormatBar1.Name = "panISQTextFormatBar1";
			// 
			// cmbStudies
			// 
			this.cmbStudies.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.cmbStudies, "cmbStudies");
			this.cmbStudies.ForeColor = System.Drawing.Color.DodgerBlue;
			this.cmbStudies.FormattingEnabled = true;
			this.cmbStudies.Name = "cmbStudies";
			this.cmbStudies.TabStop = false;
			// 
			// btnISQCenter
			// 
			resources.ApplyResources(this.btnISQCenter, "btnISQCenter");
			this.btnISQCenter.FlatAppearance.BorderSize = 0;
			this.btnISQCenter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQCenter.Image = global::Id.TRIZ.Shell.Properties.Resources.isqcenter32;
			this.btnISQCenter.Name = "btnISQCenter";
			this.btnISQCenter.UseVisualStyleBackColor = true;
			this.btnISQCenter.Click += new System.EventHandler(this.btnISQCenter_Click);
			// 
			// btnISQItalic
			// 
			resources.ApplyResources(this.btnISQItalic, "btnISQItalic");
			this.btnISQItalic.BackColor = System.Drawing.Color.Transparent;
			this.btnISQItalic.FlatAppearance.BorderSize = 0;
			this.btnISQItalic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQItalic.Image = global::Id.TRIZ.Shell.Properties.Resources.italic20;
			this.btnISQItalic.Name = "btnISQItalic";
			this.btnISQItalic.UseVisualStyleBackColor = false;
			this.btnISQItalic.Click += new System.EventHandler(this.btnISQItalic_Click);
			// 
			// btnISQUnderline
			// 
			resources.ApplyResources(this.btnISQUnderline, "btnISQUnderline");
			this.btnISQUnderline.BackColor = System.Drawing.Color.Transparent;
			this.btnISQUnderline.FlatAppearance.BorderSize = 0;
			this.btnISQUnderline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQUnderline.Image = global::Id.TRIZ.Shell.Properties.Resources.underline24;
			this.btnISQUnderline.Name = "btnISQUnderline";
			this.btnISQUnderline.UseVisualStyleBackColor = false;
			this.btnISQUnderline.Click += new System.EventHandler(this.btnISQUnderline_Click);
			// 
			// btnISQBold
			// 
			resources.ApplyResources(this.btnISQBold, "btnISQBold");
			this.btnISQBold.BackColor = System.Drawing.Color.Transparent;
			this.btnISQBold.FlatAppearance.BorderSize = 0;
			this.btnISQBold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQBold.Image = global::Id.TRIZ.Shell.Properties.Resources.bold24;
			this.btnISQBold.Name = "btnISQBold";
			this.btnISQBold.UseVisualStyleBackColor = false;
			this.btnISQBold.Click += new System.EventHandler(this.btnISQBold_Click);
			// 
			// btnISQUndo
			// 
			resources.ApplyResources(this.btnISQUndo, "btnISQUndo");
			this.btnISQUndo.BackColor = System.Drawing.Color.Transparent;
			this.btnISQUndo.FlatAppearance.BorderSize = 0;
			this.btnISQUndo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQUndo.Image = global::Id.TRIZ.Shell.Properties.Resources.isqundo32;
			this.btnISQUndo.Name = "btnISQUndo";
			this.btnISQUndo.UseVisualStyleBackColor = false;
			this.btnISQUndo.Click += new System.EventHandler(this.btnISQUndo_Click);
			// 
			// btnISQIndent
			// 
			resources.ApplyResources(this.btnISQIndent, "btnISQIndent");
			this.btnISQIndent.FlatAppearance.BorderSize = 0;
			this.btnISQIndent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQIndent.Image = global::Id.TRIZ.Shell.Properties.Resources.isqindent32;
			this.btnISQIndent.Name = "btnISQIndent";
			this.btnISQIndent.UseVisualStyleBackColor = true;
			this.btnISQIndent.Click += new System.EventHandler(this.btnISQIndent_Click);
			// 
			// btnISQRedo
			// 
			resources.ApplyResources(this.btnISQRedo, "btnISQRedo");
			this.btnISQRedo.BackColor = System.Drawing.Color.Transparent;
			this.btnISQRedo.FlatAppearance.BorderSize = 0;
			this.btnISQRedo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQRedo.Image = global::Id.TRIZ.Shell.Properties.Resources.isqredo32;
			this.btnISQRedo.Name = "btnISQRedo";
			this.btnISQRedo.UseVisualStyleBackColor = false;
			this.btnISQRedo.Click += new System.EventHandler(this.btnISQRedo_Click);
			// 
			// btnISQBullet
			// 
			resources.ApplyResources(this.btnISQBullet, "btnISQBullet");
			this.btnISQBullet.FlatAppearance.BorderSize = 0;
			this.btnISQBullet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnISQBullet.Image = global::Id.TRIZ.Shell.Properties.Resources.isqbulletedlist32;
			this.btnISQBullet.Name = "btnISQBullet";
			this.btnISQBullet.UseVisualStyleBackColor = true;
			this.btnISQBullet.Click += new System.EventHandler(this.btnISQBullet_Click);
			// 
			// splitContainer2
			// 
			this.splitContainer2.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Panel1.Controls.Add(this.panelTools);
			this.splitContainer2.Panel1.Controls.Add(this.tabTools);
			this.splitContainer2.Panel1.Controls.Add(this.splitter1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
			// 
			// panelTools
			// 
			this.panelTools.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(this.panelTools, "panelTools");
			this.panelTools.Controls.Add(this.btnToolClose);
			this.panelTools.ForeColor = System.Drawing.SystemColors.ButtonFace;
			this.panelTools.Name = "panelTools";
			// 
			// btnToolClose
			// 
			this.btnToolClose.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.btnToolClose, "btnToolClose");
			this.btnToolClose.ForeColor = System.Drawing.Color.LightSlateGray;
			this.btnToolClose.Image = global::Id.TRIZ.Shell.Properties.Resources.closewin;
			this.btnToolClose.Name = "btnToolClose";
			this.btnToolClose.UseVisualStyleBackColor = false;
			this.btnToolClose.Click += new System.EventHandler(this.btnToolClose_Click);
			// 
			// tabTools
			// 
			resources.ApplyResources(this.tabTools, "tabTools");
			this.tabTools.Controls.Add(this.tabPageThumb);
			this.tabTools.ImageList = this.imgList1;
			this.tabTools.Multiline = true;
			this.tabTools.Name = "tabTools";
			this.tabTools.SelectedIndex = 0;
			// 
			// tabPageThumb
			// 
			this.tabPageThumb.BackColor = System.Drawing.Color.Transparent;
			this.tabPageThumb.Controls.Add(this.panel1);
			resources.ApplyResources(this.tabPageThumb, "tabPageThumb");
			this.tabPageThumb.Name = "tabPageThumb";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Name = "panel1";
			// 
			// imgList1
			// 
			this.imgList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList1.ImageStream")));
			this.imgList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList1.Images.SetKeyName(0, "topic");
			this.imgList1.Images.SetKeyName(1, "diagram");
			this.imgList1.Images.SetKeyName(2, "idea");
			this.imgList1.Images.SetKeyName(3, "ThumbnailView");
			this.imgList1.Images.SetKeyName(4, "closewin");
			this.imgList1.Images.SetKeyName(5, "direction");
			this.imgList1.Images.SetKeyName(6, "hyperlink");
			this.imgList1.Images.SetKeyName(7, "key");
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.Controls.Add(this.textControl1);
			this.splitContainer1.Panel1.Controls.Add(this.tsISQNavigator);
			this.splitContainer1.Panel1.Controls.Add(this.cmdRulers);
			this.splitContainer1.Panel1.Controls.Add(this.rulerBar2);
			this.splitContainer1.Panel1.Controls.Add(this.rulerBar1);
			this.splitContainer1.Panel1.Controls.Add(this.richTextBox1);
			this.splitContainer1.Panel1.Controls.Add(this.textControl3);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.splitContainer1.Panel2.Controls.Add(this.brw);
			this.splitContainer1.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
			// 
			// textControl1
			// 
			this.textControl1.AllowDrag = true;
			this.textControl1.AllowDrop = true;
			this.textControl1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.textControl1, "textControl1");
			this.textControl1.HideSelection = false;
			this.textControl1.Name = "textControl1";
			this.textControl1.Tag = "process";
			this.textControl1.TextBackColor = System.Drawing.Color.White;
			this.textControl1.ViewMode = TXTextControl.ViewMode.Normal;
			this.textControl1.Changed += new System.EventHandler(this.textControl1_Changed);
			this.textControl1.InputPositionChanged += new System.EventHandler(this.textControl1_InputPositionChanged);
			this.textControl1.InputParagraphChanged += new System.EventHandler(this.textControl1_InputParagraphChanged);
			this.textControl1.HScroll += new System.EventHandler(this.textControl1_HScroll);
			this.textControl1.VScroll += new System.EventHandler(this.textControl1_VScroll);
			this.textControl1.Zoomed += new System.EventHandler(this.textControl1_Zoomed);
			this.textControl1.ImageCreated += new TXTextControl.ImageEventHandler(this.textControl1_ImageCreated);
			this.textControl1.ImageDeleted += new TXTextControl.ImageEventHandler(this.textControl1_ImageDeleted);
			this.textControl1.ImageDoubleClicked += new TXTextControl.ImageEventHandler(this.textControl1_ImageDoubleClicked);
			this.textControl1.ImageRightClicked += new TXTextControl.ImageEventHandler(this.textControl1_ImageRightClicked);
			this.textControl1.TextFrameRightClicked += new TXTextControl.TextFrameEventHandler(this.textControl1_TextFrameRightClicked);
			this.textControl1.VisibleChanged += new System.EventHandler(this.textControl1_VisibleChanged);
			this.textControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.textControl1_DragDrop);
			this.textControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.textControl1_DragEnter);
			this.textControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.textControl1_DragOver);
			this.textControl1.DragLeave += new System.EventHandler(this.textControl1_DragLeave);
			this.textControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textControl1_KeyDown);
			this.textControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textControl1_KeyUp);
			this.textControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textControl1_MouseDown);
			this.textControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textControl1_MouseMove);
			this.textControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textControl1_MouseUp);
			// 
			// tsISQNavigator
			// 
			this.tsISQNavigator.AllowDrop = true;
			this.tsISQNavigator.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			resources.ApplyResources(this.tsISQNavigator, "tsISQNavigator");
			this.tsISQNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsISQNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTopics,
            this.tsBtnISQFirst,
            this.tsBtnISQPrev,
            this.tsBtnISQNext,
            this.tsBtnISQLast,
            this.tsBtnISQSave,
            this.toolStripLabel1});
			this.tsISQNavigator.Name = "tsISQNavigator";
			this.tsISQNavigator.VisibleChanged += new System.EventHandler(this.tsISQNavigator_VisibleChanged);
			// 
			// toolStripTopics
			// 
			resources.ApplyResources(this.toolStripTopics, "toolStripTopics");
			this.toolStripTopics.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toolStripTopics.DropDownHeight = 325;
			this.toolStripTopics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripTopics.DropDownWidth = 85;
			this.toolStripTopics.Name = "toolStripTopics";
			this.toolStripTopics.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripTopics.DropDownClosed += new System.EventHandler(this.toolStripTopics_DropDownClosed);
			this.toolStripTopics.SelectedIndexChanged += new System.EventHandler(this.toolStripTopics_SelectedIndexChanged);
			// 
			// tsBtnISQFirst
			// 
			this.tsBtnISQFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnISQFirst.Image = global::Id.TRIZ.Shell.Properties.Resources.MoveFirst;
			resources.ApplyResources(this.tsBtnISQFirst, "tsBtnISQFirst");
			this.tsBtnISQFirst.Name = "tsBtnISQFirst";
			this.tsBtnISQFirst.Click += new System.EventHandler(this.tsBtnISQFirst_Click);
			// 
			// tsBtnISQPrev
			// 
			this.tsBtnISQPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnISQPrev.Image = global::Id.TRIZ.Shell.Properties.Resources.MovePrevious;
			resources.ApplyResources(this.tsBtnISQPrev, "tsBtnISQPrev");
			this.tsBtnISQPrev.Name = "tsBtnISQPrev";
			this.tsBtnISQPrev.Click += new System.EventHandler(this.tsBtnISQPrev_Click);
			// 
			// tsBtnISQNext
			// 
			this.tsBtnISQNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnISQNext.Image = global::Id.TRIZ.Shell.Properties.Resources.MoveNext;
			resources.ApplyResources(this.tsBtnISQNext, "tsBtnISQNext");
			this.tsBtnISQNext.Name = "tsBtnISQNext";
			this.tsBtnISQNext.Click += new System.EventHandler(this.tsBtnISQNext_Click);
			// 
			// tsBtnISQLast
			// 
			this.tsBtnISQLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnISQLast.Image = global::Id.TRIZ.Shell.Properties.Resources.MoveLast;
			resources.ApplyResources(this.tsBtnISQLast, "tsBtnISQLast");
			this.tsBtnISQLast.Name = "tsBtnISQLast";
			this.tsBtnISQLast.Click += new System.EventHandler(this.tsBtnISQLast_Click);
			// 
			// tsBtnISQSave
			// 
			this.tsBtnISQSave.Image = global::Id.TRIZ.Shell.Properties.Resources.savetext32;
			resources.ApplyResources(this.tsBtnISQSave, "tsBtnISQSave");
			this.tsBtnISQSave.Name = "tsBtnISQSave";
			this.tsBtnISQSave.Click += new System.EventHandler(this.tsBtnISQSave_Click);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			// 
			// cmdRulers
			// 
			resources.ApplyResources(this.cmdRulers, "cmdRulers");
			this.cmdRulers.BackColor = System.Drawing.Color.Transparent;
			this.cmdRulers.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.cmdRulers.Name = "cmdRulers";
			this.cmdRulers.UseVisualStyleBackColor = false;
			this.cmdRulers.Click += new System.EventHandler(this.cmdRulers_Click);
			// 
			// rulerBar2
			// 
			this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Bottom;
			resources.ApplyResources(this.rulerBar2, "rulerBar2");
			this.rulerBar2.Name = "rulerBar2";
			// 
			// rulerBar1
			// 
			this.rulerBar1.BackColor = System.Drawing.Color.LightSteelBlue;
			resources.ApplyResources(this.rulerBar1, "rulerBar1");
			this.rulerBar1.Name = "rulerBar1";
			this.rulerBar1.VisibleChanged += new System.EventHandler(this.rulerBar1_VisibleChanged);
			// 
			// richTextBox1
			// 
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.Name = "richTextBox1";
			// 
			// textControl3
			// 
			resources.ApplyResources(this.textControl3, "textControl3");
			this.textControl3.Name = "textControl3";
			this.textControl3.ViewMode = TXTextControl.ViewMode.Normal;
			// 
			// brw
			// 
			this.brw.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.brw.BackColor = System.Drawing.Color.Transparent;
			this.brw.BodyHtml = null;
			this.brw.BodyText = null;
			resources.ApplyResources(this.brw, "brw");
			this.brw.DocumentText = "<HTML></HTML>";
			this.brw.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.brw.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.brw.FontName = null;
			this.brw.FontSize = Id.Core.LiteBrowser.FontSize.Two;
			this.brw.HomeUrl = null;
			this.brw.Name = "brw";
			this.brw.SaveDialog = true;
			this.brw.ScrollEnabled = true;
			this.brw.ShowEditToolbar = false;
			this.brw.ShowNavigateToolbar = true;
			this.brw.Url = null;
			this.brw.ZoomFactor = "100%";
			this.brw.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.brw_DocumentCompleted);
			this.brw.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.brw_Navigating);
			// 
			// statusBarPanel
			// 
			this.statusBarPanel.BackColor = System.Drawing.Color.Transparent;
			this.statusBarPanel.Controls.Add(this.panelZoom);
			resources.ApplyResources(this.statusBarPanel, "statusBarPanel");
			this.statusBarPanel.Name = "statusBarPanel";
			// 
			// panelZoom
			// 
			this.panelZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(153)))));
			resources.ApplyResources(this.panelZoom, "panelZoom");
			this.panelZoom.Controls.Add(this.zoomPlus1, 4, 0);
			this.panelZoom.Controls.Add(this.statusStrip, 0, 0);
			this.panelZoom.Controls.Add(this.trackBar1, 3, 0);
			this.panelZoom.Controls.Add(this.zoomMinus1, 2, 0);
			this.panelZoom.Controls.Add(this.lblZoom, 1, 0);
			this.panelZoom.Name = "panelZoom";
			// 
			// zoomPlus1
			// 
			this.zoomPlus1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.zoomPlus1, "zoomPlus1");
			this.zoomPlus1.FlatAppearance.BorderSize = 0;
			this.zoomPlus1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.zoomPlus1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.zoomPlus1.ForeColor = System.Drawing.Color.White;
			this.zoomPlus1.Image = global::Id.TRIZ.Shell.Properties.Resources.zoomin;
			this.zoomPlus1.Name = "zoomPlus1";
			this.zoomPlus1.Tag = "+";
			this.zoomPlus1.UseVisualStyleBackColor = false;
			// 
			// statusStrip
			// 
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.BackColor = System.Drawing.Color.Transparent;
			this.statusStrip.ContextMenuStrip = this.ContextMenu_Status;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Url,
            this.UrlEx,
            this.Message,
            this.Sep0,
            this.Img,
            this.Type,
            this.Sep1,
            this.SpaceSep,
            this.ImgLic,
            this.License});
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.SizingGrip = false;
			this.statusStrip.Stretch = false;
			this.statusStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip_ItemClicked);
			// 
			// ContextMenu_Status
			// 
			this.ContextMenu_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuStausCopyUrl});
			this.ContextMenu_Status.Name = "ContextMenu_Status";
			resources.ApplyResources(this.ContextMenu_Status, "ContextMenu_Status");
			// 
			// tsMenuStausCopyUrl
			// 
			this.tsMenuStausCopyUrl.Name = "tsMenuStausCopyUrl";
			resources.ApplyResources(this.tsMenuStausCopyUrl, "tsMenuStausCopyUrl");
			this.tsMenuStausCopyUrl.Click += new System.EventHandler(this.tsMenuStausCopyUrl_Click);
			// 
			// Url
			// 
			this.Url.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Url.ForeColor = System.Drawing.Color.White;
			this.Url.Name = "Url";
			resources.ApplyResources(this.Url, "Url");
			// 
			// UrlEx
			// 
			this.UrlEx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.UrlEx.ForeColor = System.Drawing.Color.White;
			this.UrlEx.Name = "UrlEx";
			resources.ApplyResources(this.UrlEx, "UrlEx");
			// 
			// Message
			// 
			this.Message.BackColor = System.Drawing.Color.Transparent;
			this.Message.ForeColor = System.Drawing.Color.White;
			this.Message.Name = "Message";
			resources.ApplyResources(this.Message, "Message");
			// 
			// Sep0
			// 
			this.Sep0.ForeColor = System.Drawing.Color.White;
			this.Sep0.Name = "Sep0";
			resources.ApplyResources(this.Sep0, "Sep0");
			// 
			// Img
			// 
			this.Img.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Img.ForeColor = System.Drawing.Color.White;
			this.Img.Name = "Img";
			resources.ApplyResources(this.Img, "Img");
			// 
			// Type
			// 
			this.Type.ForeColor = System.Drawing.Color.White;
			this.Type.Name = "Type";
			resources.ApplyResources(this.Type, "Type");
			// 
			// Sep1
			// 
			this.Sep1.ForeColor = System.Drawing.Color.White;
			this.Sep1.Name = "Sep1";
			resources.ApplyResources(this.Sep1, "Sep1");
			// 
			// SpaceSep
			// 
			this.SpaceSep.Name = "SpaceSep";
			resources.ApplyResources(this.SpaceSep, "SpaceSep");
			this.SpaceSep.Spring = true;
			// 
			// ImgLic
			// 
			this.ImgLic.AutoToolTip = true;
			this.ImgLic.BackColor = System.Drawing.Color.Transparent;
			this.ImgLic.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.ImgLic, "ImgLic");
			this.ImgLic.Name = "ImgLic";
			this.ImgLic.Tag = "license";
			// 
			// License
			// 
			this.License.ForeColor = System.Drawing.Color.White;
			this.License.Name = "License";
			resources.ApplyResources(this.License, "License");
			// 
			// trackBar1
			// 
			resources.ApplyResources(this.trackBar1, "trackBar1");
			this.trackBar1.Maximum = 300;
			this.trackBar1.Minimum = 50;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.TickFrequency = 10;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.Value = 50;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			this.trackBar1.Enter += new System.EventHandler(this.trackBar1_Enter);
			this.trackBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseDown);
			this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
			// 
			// zoomMinus1
			// 
			resources.ApplyResources(this.zoomMinus1, "zoomMinus1");
			this.zoomMinus1.BackColor = System.Drawing.Color.Transparent;
			this.zoomMinus1.FlatAppearance.BorderSize = 0;
			this.zoomMinus1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.zoomMinus1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.zoomMinus1.ForeColor = System.Drawing.Color.White;
			this.zoomMinus1.Name = "zoomMinus1";
			this.zoomMinus1.Tag = "-";
			// Include the next part of the code
			this.InitializeMenus();
			this.InitializeRibbonTabs();
			this.InitializeTableTabAndBasicView();
			this.InitializeBasicViewPanels();
		}
    }
}
