/*
 * Builds and starts the main ribbon window, and takes it down again on close. The constructor sets
 * default values for the form's shared fields, loads the templates and shows the splash screen. It
 * then applies the saved language, creates the controls and the file handler, and only notes a
 * file named on the command line. frmMain_Load sets up the editor, licence, help and updates,
 * opens that file or the start screen, and shows the window. frmMain_Shown finishes the basic-view
 * wizard once, and closing either asks to save or saves silently before cleaning up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using TXTextControl;
using TXTextControl.DocumentServer;

using Id.Core.HelpContext;
using Id.Core.IdObjects;
using Id.Core.TextFieldFormaterHandler;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using Id.Core.ImageViewer;
using Id.Core.BaseTextField;
using Id.Core.LiteBrowser;
using Id.Core.ColorPicker;
using Id.Core.LicenseCrypt;
using System.Xml;
using Id.Core.IdeaTextField;
using Id.Core.DirectionTextField;
using System.Web;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Security.Principal;
using Id.Core.FileHandler;
using Id.Core.DiagramTextField;
using TXTextControl.Windows.Forms;
using Id.Core.UpdateManager;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Field defaults come first because later steps read them. InitTemplates fills
        /// rtfTemplates before the splash uses its "splash" entry, and recentFiles and maxFiles are
        /// loaded before InitFileHandler passes them on. A file named on the command line is not
        /// opened here; frmMain_Load acts on the flag once the controls exist.
        /// </summary>
        public frmMain(String[] Args)
        {
            runModule = "skh.exe";  //default
            runModuleDisplayName = "IP Evaluation Short"; //default
            components = null;
            helpContextXml = String.Empty; //default
            helpContextPath = String.Empty; //default
            helpContexHomeUrl = String.Empty; //default

            topics = new Dictionary<string, HelpTopic>();
            reviewlist = new Dictionary<int, string>();

            /*--------------------------  PBAR IN CONTEXT PANEL ------------------------------*/

            pbar = null;
            /*-------------------------------------------------------------------------------*/

            Bytes = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
            // The chat history starts as an empty HTML page, not an empty string.
            chatBrowserHistory = "<html><body></body></html>";

            /*----------------------------- TEMPLATES CHAT CONTEXT --------------------------*/
            filePromptsPath = String.Empty;
            gripsize = 30;
            dgrtemplate = 0;
            IdleForm = null;
            rootDirPrefix = String.Empty;
            m_LoadFileOnCreate = false;
            m_CustomColors = new List<int>();
            startFileName = string.Empty;

            // create the size of the Combo Formats
            myFormatAL = new ArrayList();

            navSelMode = string.Empty;
            maxFiles = 4;
            helpUrl = String.Empty;
            searchUrl = String.Empty;
            filesFilter1 = String.Empty;
            filesFilter2 = String.Empty;
            downloadXml = string.Empty;
            downloadFile = string.Empty;

            currentTemplateExt = string.Empty;
            currentTemplate = string.Empty;
            currentTemplateId = string.Empty;
            currentTemplateDirections = string.Empty;
            currentTemplateFilter = string.Empty;
            currentTemplateFilters = string.Empty;
            currentTemplateTabProduct = string.Empty;

            sizeBrowser = new Size(470, 399);

            diagramCopyName = String.Empty;
            diagramName = String.Empty;
            diagramContent = String.Empty;

            targetTX = new TXTextControl.TextControl();

            reportFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // The footer is an RTF group holding a new paragraph at size 20 half-points (10 pt),
            // right-aligned, with a PAGE field, so each printed page shows its number at the
            // right.
            reportFooter = @"{\footer \par" + @"\fs20" + @"\qr {\field {\*\fldinst" + @"\   PAGE  }}" + @"\par}";
            reportHeader = "";

            toolbarItems = new List<TRIZToolBar>();
            tmpName = string.Empty;
            tmpImageFolder = string.Empty;
            tmpRoot = string.Empty;
            imageFilter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";

            #region Key Hook

            SuppressKeyLeft = -1;
            SuppressKeyRight = -1;

            #endregion

            pathRefine = "refines.xml";
            activeRibbonTab = string.Empty;
            ribbonView = false;

            curBullet = 1;
            curNumber = 1;

            mailUser = string.Empty;
            mailCompany = string.Empty;
            mailPhone = string.Empty;

            licPass = string.Empty;
            licFile = string.Empty;
            licReg = string.Empty;
            licLog = false;

            ideaListSize = new Size(552, 476);
            ImgViewerSize = new Size(660, 630);

            zoomLiteBrowser = string.Empty;
            firstZoom = true;

            positionFlag = false;
            contextBarFlag = false;

            searchSize = new Size(493, 516);

            showComrise = false;

            languages = new StringCollection();

            err_recovery_attempt = 0;
            ERR_RECOVERY_ATTEMPT_COUNT = 2;

            dropCurrentLeftIndent = -1;

            internalDrop = false;

            licHost = string.Empty;

            urlDiagram = string.Empty;
            urlDiagramFuncModeling = string.Empty;
            urlIdea = string.Empty;

            TargetTopics = new Dictionary<string, string>();
            TargetISQTopics = new XmlDocument();

            ribbonSize = new Size(965, 154);

            buyNowPhone = String.Empty;

            hostIPPath = Application.StartupPath + @"\Shell\host.ip";

            tmpLastActivePfId = "";

            storagetopic = String.Empty;
            wzconfig = System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, @"Shell\isqwizard.xml"));
            wz = null;
            wzcurindex = 0;

            rtfbullet = string.Empty;

            basicView = false;
            statusbarpanel = true;

            showProofing = false;
            spelling = true;
            showChat = true;
            apikey = "";
            apiReg = "";
            aiuserid = "";
            airandom = "";
            aitop = "";
            aimaxtokens = "";
            aimodel = "";   
            aieffort = "low";
            aiRagShow = false;
            wzadvtools = false;

            refids = new string[] { "1", "2", "3" };
            mainFormShown = false;
            panelProShown = false;

            // BASIC PANEL
            wizardshow = false;
            wzview = "";

            /* PROJECT TEMPLATES INIT */
            templatesPF = new Dictionary<string, TemplatePF>();
            mainformloaded = false;
            topicmodestart = false;

            // Must run before the splash, because the splash parameters look up
            // rtfTemplates["splash"].
            InitTemplates();

            string[] splashparams = new string[] { rtfTemplates["splash"], Application.StartupPath + @"\Shell\logo.png" };
            SplashForm.ShowSplashScreen(splashparams);

            language = "en-US";
            // The stored setting replaces the default. When it is empty, the language falls back
            // to "en-US" and Localizer is not called at all.
            language = Id.TRIZ.Shell.Properties.Settings.Default.Language;
            if (!string.IsNullOrEmpty(Id.TRIZ.Shell.Properties.Settings.Default.Language))
            {
                Localizer.Localization(language);
            }
            else
            {
                language = "en-US";
            }

            // A failure in InitializeComponent is shown to the user but does not stop
            // construction, so the ribbon set-up after it still runs.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Source, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            InitRibbonOrbLocalizatin();
            InitTabHomeLoacalization();
            InitRibbonQuickMenuBinding();
            InitRibbonQuickMenuEvents();
            InitRibbonQuickButtonImage();
            InitRibbonQuickMenuLanguage();
            // set opacity to 0 on initial load
            Opacity = 0;

            // read in MRU settings from the settings file
            maxFiles = Id.TRIZ.Shell.Properties.Settings.Default.MRUMaxFiles;
            recentFiles = Id.TRIZ.Shell.Properties.Settings.Default.MRUFiles;
            // define filters
            filesFilter1 = Id.TRIZ.Shell.Properties.Settings.Default.filesFilter1;
            // The second file filter starts as a copy of the first.
            filesFilter2 = filesFilter1;

            // FileHandler receives recentFiles and maxFiles, so the settings reads above must come
            // first.
            InitFileHandler();
            fileDragDrop = new FileDragDropHandler();

            // See if we want to startup with a file on command line
            if (Args.Length > 0)
            {
                // Only the first argument is used, and only when it names an existing file.
                // Otherwise m_LoadFileOnCreate stays false and frmMain_Load shows the start
                // screen.
                arg = Args[0];
                if (File.Exists(arg))
                {
                    m_LoadFileOnCreate = true;
                }
            }
        }

        #region ruller init
        /// <summary>
        /// Attaches the two ruler bars to textControl1. frmMain_Load calls it after the settings
        /// are loaded.
        /// </summary>
        private void InitRulers()
        {
            #region horizontal rulers
            textControl1.RulerBar = rulerBar1;
            // vertical rulers
            textControl1.VerticalRulerBar = rulerBar2;
            #endregion
        }
        #endregion

        #region fileHandler init
        /// <summary>
        /// Creates the FileHandler over textControl1 with the "empty" template, the MRU list and
        /// its size. It also routes the handler's project-file start, progress, finish and
        /// recent-item events to this form.
        /// </summary>
        private void InitFileHandler()
        {            
            fileHandler1 = new FileHandler(this, textControl1, rtfTemplates["empty"], recentFiles, maxFiles);
            fileHandler1.Base64 = true;

            fileHandler1.ProjectFileStart += new ProjectFileHandler(fileHandler1_ProjectFileStart);
            fileHandler1.ProjectFileProgress += new ProjectFileHandler(fileHandler1_ProjectFileProgress);
            fileHandler1.ProjectFileFinished += new ProjectFileHandler(fileHandler1_ProjectFileFinished);
            fileHandler1.ProjectFileRecentItemClicked += new ProjectFileRecentItemHandler(fileHandler1_ProjectFileRecentItemClicked);                              
        }
        #endregion

        #region private or non specific public methods
        /// <summary>
        /// Packs a Color into an int with red in the low byte, green above it and blue above that;
        /// alpha is dropped. Example: R=0x12, G=0x34, B=0x56 gives 0x563412.
        /// </summary>
        private int ColorToBGR(Color color)
        {
            return (color.B << 0x10) | (color.G << 8) | (color.R);
        }                        

        #endregion

        #region public properties
        // read only properties 
        public string IdProductName
        {
            get { return idProductName; }

        }
        /// <summary>
        /// Reads textControl1.CanCopy once inside a try. If that read throws, the property reports
        /// false instead of passing the exception on; otherwise it reads CanCopy again and returns
        /// it.
        /// </summary>
        public bool CanCopy
        {
            get
            {
                try
                {
                    bool b = textControl1.CanCopy;
                }
                catch (Exception ex)
                {
                    return false;
                }

                return textControl1.CanCopy;
            }
        }
        /// <summary>
        /// Paste is also offered when the clipboard holds data in the "DiagramFormat" format, even
        /// if the text control reports nothing to paste.
        /// </summary>
        public bool CanPaste
        {
            get
            {
                bool b = textControl1.CanPaste;
                if (Clipboard.ContainsData("DiagramFormat"))
                {
                    b = true;
                }
                return b;
            }
        }
        public bool CanUndo
        {
            get { return textControl1.CanUndo; }
        }
        public bool CanRedo
        {
            get { return textControl1.CanRedo; }
        }

        public bool LoadFileOnCreate
        {
            set { m_LoadFileOnCreate = value; }
        }
        /// <summary>
        /// True only when GetItem returns a text field that is not editable. With no field
        /// returned, the position counts as unprotected.
        /// </summary>
        public bool FieldProtected
        {
            get
            {
                TextField tf = textControl1.TextFields.GetItem();
                if (tf != null)
                {
                    return !tf.Editable;
                }
                else
                    return false;
            }
        }        
        #endregion        
        #region form events
        
        /// <summary>
        /// Opacity stays 0 during set-up, and the window becomes visible only when a file opens or
        /// the start screen is accepted. Order matters: settings load before the rulers, spelling
        /// and view buttons use them. The splash closes before the navigator and licence start, and
        /// paths are resolved only after the licence check.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Opacity = 0;

            BackColor = Color.White;
            if (panelPro.Dock != DockStyle.Fill)
                panelPro.Dock = DockStyle.Fill;
            
            InitBasicViewPanelsDockStyle();
            
            #region main panel init   
            ribbon1.Size = new Size(965, 154);
            ribPanelIWB.Text = Id.TRIZ.Shell.Properties.Resources.ribTabIWBGroupName;
            formPopUp = new frmPopUp();
            ribTableTools.Visible = false;
            ribTabObjects.Visible = false;

            #region Tmp name        

            InitToolStripLayout();

            // The temporary image folder is the system temp path, then the generated name, then
            // "_Images". GetTempPath ends with a separator, so plain concatenation gives a valid
            // path.
            tmpName = GetTmpName();
            tmpRoot = Path.GetTempPath();
            tmpImageFolder = tmpRoot + tmpName + "_Images";

            LoadAppSettings();
            LoadMainFormSettings();
                       

            InitRibTabViewButtons();
            InitSpelling();
            UpdateMinRibBtnState();
           
            InitRulers();                        
            #endregion

            #region set context menus text
            InitContextMenuText();
            #endregion

            #region init filters           
            currentTemplateFilters = GetFilters();
            #endregion

            #region init menus                        
            // The product id is upper-cased and used as the caption of the save prompt when
            // closing.
            idProductName = Id.TRIZ.Shell.Properties.Settings.Default.productId.ToUpper();
            fileHandler1.setDocumentDirty(true, textControl1.CanUndo);
            #endregion

            InitDocHandler();
            InitLinkTextField();
            InitIsqTextField();
            InitDiagramHandler();
            InitIdeaTextField();
            InitDirectTextField();
            InitMatrix();
            InitIdeas();
            InitPfLauncher();
            InitTextFieldFormatter();
            InitThumb();

            bsHeadings = new BindingSource();
            // Applies the view flags: fullScreen collapses Panel2 of splitContainer1, thumbPanel
            // shows Panel1 of splitContainer2, and pageView chooses page or normal view for the
            // active control.
            splitContainer1.Panel2Collapsed = fullScreen;
            splitContainer2.Panel1Collapsed = !thumbPanel;
            GetActiveTextControl().ViewMode = pageView ? TXTextControl.ViewMode.PageView : TXTextControl.ViewMode.Normal;
            trackBar1.Value = 100;

            InitColorPicker();
            AddNewButtonItemsRibbon();
            GetActiveTextControl().ZoomFactor = zoomFactor;
            ZoomButtonsIntEvents();
            InitRefineBuilder();
            InitTextControlVisible();
            InitContextPopUpForm();
            InitContextPopUpFormControls();
            InitStatusStripLicItems();
            InitComboListFont();
            ComboFontFamilyBinding();
            FontStyleBinding();

            // The splash closes here, before InitNavigator and InitLicense run.
            SplashForm.CloseForm();

            InitNavigator();
            InitLicense();
            // A refused licence has closed (and disposed) the window: the start goes no further.
            if (IsDisposed)
                return;

            // searchUrl and homePage are resolved against the executable's folder. Path.Combine
            // returns a rooted second path unchanged, so absolute values stay as they are.
            // Example: "Shell\search.htm" becomes the full path of that file under the
            // executable's folder.
            rootDirPrefix = Path.GetDirectoryName(Application.ExecutablePath);
            searchUrl = Path.GetFullPath(Path.Combine(rootDirPrefix, searchUrl));
            homePage = Path.GetFullPath(Path.Combine(rootDirPrefix, homePage));

            InitToolTip();
            InitHelp();
            InitStyles();
            SetRibbonStyle();
            InitUpdateManager();
            StartAutoChekUpdate();

            // With a floating licence, the idle timeout comes from the licence service's session
            // timeout, or from IdleTimeout_Min when that is empty. The value is in minutes and is
            // passed to InitIdle in seconds. Example: "30" gives 1800.
            if (lic1.ServiceFloating)
            {
                SleepMode(true);
                sessiontimeout = lic1.GetSessionTimeOut() != "" ? Convert.ToInt32(lic1.GetSessionTimeOut()) : Id.TRIZ.Shell.Properties.Settings.Default.IdleTimeout_Min;
                InitIdle(sessiontimeout * 60);
            }
            #endregion
           
            #region after form has been loaded open file start
           
            // The command-line file resets the template and object state before it opens. A null
            // project clears m_LoadFileOnCreate and falls back to the start screen, so
            // frmMain_Shown does not load a wizard topic for a file that failed to open.
            if (m_LoadFileOnCreate)
            {
                ResetTamplate(arg);
                ResetObjects();
                Id.TRIZ.IspProject.Project result = fileHandler1.FileOpen(arg);
                if (result != null)
                {                    
                    if (fileHandler1.DocumentFileName != "")
                    {
                        this.Text = fileHandler1.DocumentTitle;
                        InitBrowser();
                        Opacity = 100;
                    }
                }
                else
                {
                    m_LoadFileOnCreate = false;
                    ShowStart();
                }
            }
            else
            {   
                ShowStart();
            }
            #endregion
            // Exit on the start screen has closed (and disposed) the window.
            if (!IsDisposed)
                Show();
        }
        
        /// <summary>
        /// The info panel is resized on every call, but the rest runs once, guarded by
        /// mainFormShown. In basic view with a wizard, the progress bar is rebuilt in pBarISQ with
        /// one step per topic at the current one-based position. Example: CurIndex 0 of 10 topics
        /// gives Value 1 and Max 10.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            ResizePanelInfo();

            if (!mainFormShown)
            {
                if (basicView)
                {
                    if (wz != null)
                    {
                        wz.UpdateWizardControls(wzcurindex);

                        pBarISQ.Controls.Clear();
                        pbar = new ISQbar(pBarISQ);
                        pbar.Max = wz.Topics.Count;
                        pbar.Value = wz.CurIndex + 1;

                        InitTextControl();
                        // A file from the command line shows its first answer, as Open does; the wizard's
                        // topic list is bound only once the window is shown.
                        if (m_LoadFileOnCreate)
                        {
                            InitWizartTopic();
                        }
                    }
                }

                mainFormShown = true;
            }
        }
        
        /// <summary>
        /// There are two save paths. Normally, with unsaved document or idea changes, the user
        /// picks Yes, No or Cancel. Cancel keeps the window open, and so does Yes when the document
        /// still has no file name after saving. When idle or FHBR_Failed is set, changes are saved
        /// without asking and save errors are ignored.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The splitter position and wizard index are read first, while those controls still
            // exist.
            splitDistance = splitContainer1.SplitterDistance;
            if (wz != null)
                wzcurindex = wz.CurIndex;

            CloseIdeaList("IdeaListForm");
            UpdateImages();

            // A dirty flag that is already set is kept; otherwise the idea list's own dirty state
            // decides.
            if (!ideasDirty)
            {
                ideasDirty = ideas.IdeasDirty;
            }
            if (!idle && !FHBR_Failed) 
            {
                if (fileHandler1.DocumentDirty || ideasDirty)
                {
                    DialogResult answer;           
                    answer = TopMostMessageBox.Show(Id.TRIZ.Shell.Properties.Resources.msgSaveChange + " " +
                        fileHandler1.DocumentTitle + "?", idProductName, MessageBoxButtons.YesNoCancel);
                    if (answer == DialogResult.Yes)
                    {
                        CloseIdeaList("IdeaListForm");
                        viewer = null;                        
                        fileHandler1.FileSave(ideas.GetIdeaList(), launcher.GetPfCollection());

                        if (fileHandler1.DocumentFileName == "")
                            e.Cancel = true;
                    }
                    else if (answer == DialogResult.Cancel)
                        e.Cancel = true;
                }
            }
            else
            {
                // A document with no file name gets a generated "~" name, so it can be saved
                // without any dialog.
                if (fileHandler1.DocumentFileName == "") //new file
                {
                    if (fileHandler1.DocumentDirty || ideasDirty)
                    {
                        DateTime dt = DateTime.Now;
                        // Name is "~" + productId + year, month, day, hour, minute and second, each
                        // padded to two digits, saved to the Personal folder. Example: 2024-03-05
                        // 09:07:02 gives "~" + productId + "20240305090702" before the extension.
                        string new_name = "~" + productId + dt.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture) + "."+currentTemplateExt;
                        fileHandler1.DocumentFileName = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), new_name);
                        try
                        {
                            fileHandler1.FileSave(ideas.GetIdeaList(), launcher.GetPfCollection());
                        } catch { }
                    }
                }
                else   //existed file
                {
                    if (fileHandler1.DocumentDirty || ideasDirty)
                    {
                        try
                        {
                            fileHandler1.FileSave(ideas.GetIdeaList(), launcher.GetPfCollection());
                        }
                        catch
                        {}
                    }
                }
            }

            if (!e.Cancel)
                {   
                // specific work to be done only if form is actually closing 
                // in other events canceling was checked by cancel clicked

                try
                {
                    if (nav != null)
                    {
                        nav.Dispose();
                    }
                    if (updater != null)
                    {
                    }
                }
                catch
                {
                }

                // The launcher is closed and emptied only when the close goes ahead.
                if (launcher != null)
                {
                    launcher.Close();
                    launcher.Clear();

                }

                // Sleep mode is turned off and the temporary folder and file are deleted. The
                // licence service records a log-out only when LogSupport is on.
                SleepMode(false);
                DeleteTmpFolder();
                DeleteTmpFile();             

                //closing licService
                if (lic1.LogSupport)
                {
                    lic1.UpdateServiceLog("LogOut");
                }
            }
        }

        /// <summary>
        /// Application settings are saved on every close, after FormClosing has run.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                if (lic1 != null)
                {
                    lic1.Dispose();
                }
            }
            SaveAppSettings();

            if (Debugger.IsAttached)
            {
                Process[] processes = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName));
                foreach (Process process in processes)
                    process.Kill();
            }
        }

        /// <summary>
        /// In basic view only splitContainer4 and splitContainer3 are repainted; in the normal view
        /// the info panel is laid out again.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            if (basicView)
            {
                splitContainer4.Refresh();
                splitContainer3.Refresh();
            }
            else
            {
                ResizePanelInfo();
            }
        }
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void frmMain_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void frmMain_DragOver(object sender, DragEventArgs e)
        {
        }


        /// <summary>
        /// Moving the window hides the pop-up format form, clears positionFlag and repaints the
        /// ribbon.
        /// </summary>
        private void frmMain_Move(object sender, EventArgs e)
        {
            if (formPopUp != null)
                formPopUp.Visible = false;
            positionFlag = false;
            ribbon1.Refresh();
        }
        /// <summary>
        /// Cancels every browser click it handles, so the browser never acts on one.
        /// </summary>
        private void frmMain_BrowserClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        #endregion

        #region -- Basic View methods
        /// <summary>
        /// wizardshow decides the outcome. The wizard is created, and only when CreateWizard
        /// returns true does it get its advanced tools and configuration; otherwise the wizard is
        /// closed.
        /// </summary>
        private void InitWizard()
        {
            if (wizardshow)
            {
                if (CreateWizard())
                {
                    InitBasicViewAdvTools();
                    LoadWizardConfig();
                }
            }
            else
            {
                CloseWizard();
            }
        }

        private void InitWizardSplitters()
        {
            InitBasicViewSplitterEvents();
        }
        /// <summary>
        /// Restores the stored splitDistance with layout suspended. If the control rejects the
        /// value, the exception is swallowed and the splitter keeps its current position.
        /// </summary>
        private void InitSplitDistance()
        {
            splitContainer1.SuspendLayout();
            try
            {
                try
                {
                    splitContainer1.SplitterDistance = splitDistance;
                }
                catch (Exception exe)
                {}
            }
            finally
            {
                splitContainer1.ResumeLayout();
            }
        }

        /// <summary>
        /// Format handler that inverts a bound boolean, for a control property that means the
        /// opposite of its source.
        /// </summary>
        private void bind_Format(System.Object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            e.Value = !(bool)e.Value;
        }
        #endregion

        #region Ribbon Tab View button methods
        /// <summary>
        /// Bindings are cleared first because adding a second binding to the same property throws
        /// an ArgumentException. The status bar, ruler and thumbnail check boxes then follow the
        /// Visible state of their controls.
        /// </summary>
        private void InitRibTabViewButtons()
        {
            ribChkStatusBar.DataBindings.Clear();
            ribChkRulers.DataBindings.Clear();
            ribChkThumb.DataBindings.Clear();

            ribChkStatusBar.DataBindings.Add("Checked", statusBarPanel, "Visible");
            ribChkRulers.DataBindings.Add("Checked", rulerBar1, "Visible");
            ribChkThumb.DataBindings.Add("Checked", splitContainer2.Panel1, "Visible");
            ribPanelProofing.Visible = showProofing;
            ribChkSpelling.Checked = spelling;
            
            ribBtnChat.Visible = showChat;
        }
        #endregion

        #region context menu methods
        /// <summary>
        /// Only one editor holds the text context menu at a time. In the normal view it goes to
        /// textControl1 with F5 and F6 shortcuts. In basic view it goes to the wizard's ISQTopic
        /// control and F5 is removed; without a wizard, neither control gets it.
        /// </summary>
        private void InitContextMenuText()
        {
            if (!basicView)
            {
                if (wz != null)
                {
                    wz.ISQTopic.ContextMenuStrip = null;
                }

                textControl1.ContextMenuStrip = ContextMenu_Text;

                #region Context menu command shortcuts
                toolStripMenuItem4.ShortcutKeys = Keys.F5;
                ContextMenu_Text_AI.ShortcutKeys = Keys.F6;
                #endregion

            }else{
                textControl1.ContextMenuStrip = null;

                if (wz != null)
                {   
                    wz.ISQTopic.ContextMenuStrip = ContextMenu_Text;
                    toolStripMenuItem4.ShortcutKeys = Keys.None;
                }                                
            }
        }
        #endregion
        
        #region idea list methods
        /// <summary>
        /// Closes the open form found under the given name; nothing happens when no such form is
        /// open.
        /// </summary>
        private void CloseIdeaList(string name)
        {
            Form result = null;
            if (FindOpenForms(name, ref result))
            {
                result.Close();
            }
        }
        private void InitRibbonDropDownPF()
        {
        }

        private void InitProtect()
        {
        }

        #endregion
        
        #region -- Ribbon font and format bindings
        #region ribbon events
        /// <summary>
        /// Owner-draws each font entry in its own typeface in dark blue, and a selected entry gets
        /// a vertical light-yellow-to-bisque gradient. Index -1 means there is no item to draw, so
        /// the event is left alone.
        /// </summary>
        private void lstBoxFontName_DrawItem(Object sender, DrawItemEventArgs e)
        {
            // give the default class behvaior a chance
            if (e.Index == -1)
            {
                return;
            }

            e.DrawBackground();
            Font f;
            Graphics g = e.Graphics;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                LinearGradientBrush gradient = new LinearGradientBrush(e.Bounds, Color.LightYellow, Color.Bisque, LinearGradientMode.Vertical);
                g.FillRectangle(gradient, e.Bounds);
                gradient.Dispose();
            }
            if (!((e.State & DrawItemState.Focus) == DrawItemState.Checked))
            {
                e.DrawFocusRectangle();
            }

            SolidBrush b = new SolidBrush(Color.DarkBlue);
            f = lstBoxFontName.Items[e.Index] as Font;
            e.Graphics.DrawString(f.Name, f, b, e.Bounds);            
            b.Dispose();
        }

        /// <summary>
        /// Bind Font sizes to combobox using the formatting/parsing event handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bindFontSize_Parse(object sender, ConvertEventArgs e)
        {
            // Turns the point size chosen in the control into the input format's size by
            // multiplying by 20. Example: "12" becomes 240. A null value passes through unchanged.
            if (e.Value == null) return;
            e.Value = Convert.ToInt32(e.Value) * 20;
        }

        /// <summary>
        /// The reverse of the parse: the stored size is divided by 20 with integer division. So 240
        /// shows as "12", and 250 also shows as "12".
        /// </summary>
        void bindFontSize_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value == null) return;
            e.Value = ((int)e.Value / 20).ToString();
        }

        private void AddNewButtonItems()
        {
        }       
            
        #endregion

        #region  Text Control PopUp Form init
        /// <summary>
        /// Shows the start screen and then asks CheckStartMode. On success the browser is set up
        /// and the window made visible. Otherwise settings are saved and the application exits,
        /// which is why frmMain_Load checks IsDisposed before showing the window.
        /// </summary>
        void ShowStart()
        {
            ShowStartScreen();
            if (CheckStartMode())
            {   
                InitBrowser();
                Opacity = 100;
            }
            else
            {
                // Mono raises no FormClosed for a window that exits while it loads: the settings
                // changed on the start screen are saved here.
                SaveAppSettings();
                Application.Exit();
            }
        }
        #endregion

        #region Ribbon init binding,  Events and misc
        /// <summary>
        /// Sets fixed 18-pixel owner-drawn rows, so lstBoxFontName_DrawItem paints every entry.
        /// </summary>
        private void InitComboListFont()
        {
            lstBoxFontName.Height = 300;
            lstBoxFontName.Width = 190;
            lstBoxFontName.ItemHeight = 18;
            lstBoxFontName.DrawMode = DrawMode.OwnerDrawFixed;            
            lstBoxFontName.DrawMode = DrawMode.OwnerDrawFixed;
            lstBoxFontName.DrawItem += new DrawItemEventHandler(lstBoxFontName_DrawItem);
        }


        /// <summary>
        /// Clears, then rebinds the Checked state of the font, alignment and list buttons to
        /// InputFormat properties, with formatting enabled. Each binding uses the control that
        /// GetActiveTextControl returns at call time, so the buttons follow that control's input
        /// format.
        /// </summary>
        private void FontStyleBinding()
        {
            ribBtnFontBold.DataBindings.Clear();
            ribBtnFontItalic.DataBindings.Clear();
            ribBtnFontUnderLine.DataBindings.Clear();
            ribBtnFontStrike.DataBindings.Clear();
            ribBtnFontSubscript.DataBindings.Clear();
            ribBtnFontSuperScript.DataBindings.Clear();

            ribParLeft.DataBindings.Clear();
            ribParCenter.DataBindings.Clear();
            ribParRight.DataBindings.Clear();
            ribParJustify.DataBindings.Clear();

            ribBtnBulletList.DataBindings.Clear();
            ribBtnNumberList.DataBindings.Clear();

            ribBtnFontBold.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Bold", true);
            ribBtnFontItalic.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Italic", true);
            ribBtnFontUnderLine.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Underline", true);
            ribBtnFontStrike.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Strikeout", true);
            ribBtnFontSubscript.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Subscript", true);
            ribBtnFontSuperScript.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Superscript", true);

            ribParLeft.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "LeftAligned", true);
            ribParCenter.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Centered", true);
            ribParRight.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "RightAligned", true);
            ribParJustify.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Justified", true);

            ribBtnBulletList.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "BulletedList", true);
            ribBtnNumberList.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "StructuredList", true);
        }

        /// <summary>
        /// Shows the fonts by Name and binds the combo's Text to FontFamily, writing back as soon
        /// as the text changes.
        /// </summary>
        private void ComboFontNameBinding(List<Font> fonts,ComboBox cmb)
        {
            cmb.DataBindings.Clear();
            cmb.DataSource = fonts;
            cmb.DisplayMember = "Name";
            
            cmb.DataBindings.Add("Text", GetActiveTextControl().InputFormat, "FontFamily", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The list box only lists the fonts; it has no binding to the input format.
        /// </summary>
        private void ComboFontNameBinding(List<Font> fonts, ListBox lst)
        {           
            lst.DataSource = fonts;
            lst.DisplayMember = "Name";
        }
        /// <summary>
        /// The fonts list is not used here; only the ribbon combo's text box is bound to
        /// FontFamily.
        /// </summary>
        private void ComboFontNameBinding(List<Font> fonts, RibbonComboBox cmb)
        {
            cmb.DataBindings.Clear();
            cmb.DataBindings.Add("TextBoxText", GetActiveTextControl().InputFormat, "FontFamily", true, DataSourceUpdateMode.OnPropertyChanged);
        }      
        /// <summary>
        /// The sizes come from GetFontSizes, and Text is bound to FontSize through the
        /// multiply-by-20 parse and the divide-by-20 format.
        /// </summary>
        private void ComboFontSizeBinding(ComboBox cmb)
        {
            cmb.DataBindings.Clear();            
            cmb.DataSource = GetActiveTextControl().InputFormat.GetFontSizes();

            Binding b = new Binding("Text", GetActiveTextControl().InputFormat, "FontSize", true, DataSourceUpdateMode.OnPropertyChanged);
            b.Format += new ConvertEventHandler(bindFontSize_Format);
            b.Parse += new ConvertEventHandler(bindFontSize_Parse);
            cmb.DataBindings.Add(b);
        }

        /// <summary>
        /// Rebuilds one plain drop-down item per size string. It then binds the text box to
        /// FontSize through the same parse and format handlers as the ComboBox overload.
        /// </summary>
        private void ComboFontSizeBinding(RibbonComboBox cmb)
        {
            cmb.DropDownItems.Clear();

            foreach (string s in GetActiveTextControl().InputFormat.GetFontSizes())
            {
                RibbonButton sizeItem = new RibbonButton();
                sizeItem.Style = RibbonButtonStyle.DropDownListItem;
                sizeItem.DrawIconsBar = false;
                sizeItem.TextAlignment = RibbonItem.RibbonItemTextAlignment.Left;                
                sizeItem.SmallImage = null;
                sizeItem.Text = s;
                cmb.DropDownItems.Add(sizeItem);
            }

            Binding b = new Binding("TextBoxText", GetActiveTextControl().InputFormat, "FontSize", true, DataSourceUpdateMode.OnPropertyChanged);
            b.Format += new ConvertEventHandler(bindFontSize_Format);
            b.Parse += new ConvertEventHandler(bindFontSize_Parse);
            cmb.DataBindings.Clear();            
            cmb.DataBindings.Add(b);
        }

        /// <summary>
        /// Font sizes are bound first. Each installed family gets a 12-point sample font in the
        /// first style it supports, tried in the order regular, bold, italic, strikeout, underline.
        /// That one list feeds all four font-name controls, and the pop-up's combo box gets a
        /// selection handler.
        /// </summary>
        private void ComboFontFamilyBinding()
        {
            InstalledFontCollection installedFonts = new InstalledFontCollection();

            ComboFontSizeBinding(ribCmbFontSize);
            ComboFontSizeBinding(cmbFontSize);
            ComboFontSizeBinding(formPopUp.cmbFontSize.ComboBox);
            

            List<Font> fonts = new List<Font>();
            cmbFontName.Items.Clear();
            foreach (FontFamily family in installedFonts.Families)
            {  
                #region no mirroring
                if (family.IsStyleAvailable(FontStyle.Regular))
                {
                    theFont = new Font(family.Name, 12F);
                }
                else
                    if (family.IsStyleAvailable(FontStyle.Bold))
                    {
                        theFont = new Font(family.Name, 12F, FontStyle.Bold);

                    }
                    else
                        if (family.IsStyleAvailable(FontStyle.Italic))
                        {
                            theFont = new Font(family.Name, 12F, FontStyle.Italic);

                        }
                        else
                            if (family.IsStyleAvailable(FontStyle.Strikeout))
                            {
                                theFont = new Font(family.Name, 12F, FontStyle.Strikeout);


                            }
                            else
                                if (family.IsStyleAvailable(FontStyle.Underline))
                                {
                                    theFont = new Font(family.Name, 12F, FontStyle.Underline);


                                }

                #endregion
                if (theFont != null) fonts.Add(theFont);
            }
            ComboFontNameBinding(fonts, cmbFontName);
            ComboFontNameBinding(fonts, lstBoxFontName);
            ComboFontNameBinding(fonts, formPopUp.cmbFontName.ComboBox);
            ComboFontNameBinding(fonts, ribCmbFont);
            formPopUp.cmbFontName.ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Adds a fixed 270 to the selection's left indent on each call. The overload adds any
        /// amount, and a negative value reduces the indent.
        /// </summary>
        private void FormatIndent()
        {
            GetActiveTextControl().Selection.ParagraphFormat.LeftIndent += 270;
        }

        private void FormatIndent(int indent)
        {
            GetActiveTextControl().Selection.ParagraphFormat.LeftIndent += indent;
        }

        #endregion
        #endregion
    }
}
