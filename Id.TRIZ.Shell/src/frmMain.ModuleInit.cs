/*
 * Wires the main ribbon form to its helper components and keeps its ribbon and tool buttons in
 * step with the document. Each Init method builds one helper into a form field (navigator,
 * text-field handlers, plug-in launcher, diagram form, matrix, idea list, thumbnails, updater,
 * refine builder, license manager) and subscribes this form's handlers to its events. Some calls
 * depend on earlier ones: InitTemplates fills rtfTemplates, which InitTextFieldFormatter hands on.
 * InitPfLauncher creates the launcher that the hyperlink handlers call. The browser forms' closed
 * handler saves their size and position into fields that the next click passes back to ShowForm.
 * Hyperlinks open in the browser form or through the system shell, depending on the address and
 * the Ctrl key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Security;
using System.Linq;
using TXTextControl;
using Keyoti.RapidSpell;
using Id.Core.IdObjects;
using Id.Core.IdeaTextField;
using Id.Core.BaseTextField;
using Id.Core.DirectionTextField;
using Id.Core.HyperLinkTextField;
using Id.Core.IsqTextField;
using Id.Core.DiagramTextField;
using Id.Core.Navigator;
using Id.TRIZ.Ideas;
using Id.TRIZ.Matrix40;
using Id.Core.UpdateManager;
using Id.Core.LicenseCrypt;
using Newtonsoft.Json;
using System.Management;
using System.Windows.Forms.VisualStyles;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {

        /// <summary>
        /// Runs on every mouse press in the document: stores the press position in lastX/lastY and
        /// resets contextBarFlag.
        /// </summary>
        private void textControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // This handler only switches the object reference button off; a press inside a
            // direction field leaves the button's state unchanged.
            if (GetTextFieldType() != directionAttrValue)
            {
                ribBtnObjRef.Enabled = false;
            }
            lastX = e.X;
            lastY = e.Y;
            contextBarFlag = false;
        }

        private void toolStripNav_Click(object sender, EventArgs e)
        {
            ShowNavigatorForm();
        }

        /// <summary>
        /// Passes the opposite of the button's Checked state to Protect: a checked button calls
        /// Protect(false) and an unchecked one calls Protect(true).
        /// </summary>
        private void toolStripProtect_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            if (tsb.Checked)
            {
                Protect(false);
            }
            else
            {
                Protect(true);
            }
        }

        /// <summary>
        /// Decides whether Cut and Delete are allowed for the current selection and returns false
        /// if any step throws, after showing the error. EnableToolbarButtons calls it once for the
        /// ribbon Cut button and once for the quick access Cut button.
        /// </summary>
        private bool EnableCutDel()
        {
            bool enable = false;
            TextField tf;

            try
            {
                // A selected line break may be cut unless its paragraph is protected.
                if (SelectNewLine())
                {
                    enable = !ProtectParagraph();
                }
                else
                {
                    tf = GetActiveTextControl().TextFields.GetItem();
                    if (tf != null)
                    {
                        if (tf.Deleteable)
                        {
                            // A field can only be removed as a whole. For a deletable field with
                            // text "Alpha" (length 5), a selection of 5 enables Cut, but a
                            // selection of 3 leaves it disabled.
                            if (GetActiveTextControl().Selection.Length == tf.Text.Length)
                            {
                                enable = true;
                            }
                        }
                        else
                        {
                            enable = false;
                        }
                    }
                    else
                    {
                        // Outside any field, an empty selection gives nothing to cut. Otherwise
                        // the answer is the form's own CanCopy member, not the text control's.
                        if (GetActiveTextControl().Selection.Length == 0)
                        {
                            enable = false;
                        }
                        else
                        {
                            enable = CanCopy;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return enable;
        }

        /// <summary>
        /// Recomputes the enabled state of the undo, redo, clipboard and Styles buttons from the
        /// active text control, then refreshes the ribbon and gives focus back to the document.
        /// </summary>
        public void EnableToolbarButtons()
        {
            //CanUndo
            RibbonItemEnabled(ribBtnQuickUndo, GetActiveTextControl().CanUndo);
            RibbonItemEnabled(ribBtnQuickRedo, GetActiveTextControl().CanRedo);
            RibbonItemEnabled(ribBtnCut, EnableCutDel());
            RibbonItemEnabled(ribBtnCopy, GetActiveTextControl().CanCopy);
            RibbonItemEnabled(ribBtnPaste, GetActiveTextControl().CanPaste);
            //Quick access button 
            RibbonItemEnabled(ribBtnQuickCopy, GetActiveTextControl().CanCopy);
            RibbonItemEnabled(ribBtnQuickCut, EnableCutDel());
            RibbonItemEnabled(ribBtnQuickPaste, GetActiveTextControl().CanPaste);
            //Styles group
            if (GetActiveTextControl().Selection.Length > 0)
            {
                TextField tf = GetActiveTextControl().TextFields.GetItem();
                if (tf != null)
                {
                    // Styles needs a non-empty selection, and it stays disabled when the selected
                    // field's owner is "generator". Any other field, or plain text, enables it.
                    if (isqf.GetTextFieldOwner(tf) == "generator")
                    {
                        if (ribBtnStyles.Enabled) RibbonItemEnabled(ribBtnStyles, false);
                    }
                    else
                    {
                        if (!ribBtnStyles.Enabled) RibbonItemEnabled(ribBtnStyles, true);
                    }
                }
                else
                {
                    if (!ribBtnStyles.Enabled) RibbonItemEnabled(ribBtnStyles, true);
                }
            }
            else
            {
                if (ribBtnStyles.Enabled) RibbonItemEnabled(ribBtnStyles, false);
            }
            UpdateRibbonGUIState();
            // Focus goes back to the text control last, after all the ribbon updates, so typing
            // continues in the document.
            GetActiveTextControl().Focus();
        }


        /// <summary>
        /// Accepts any object but casts it to RibbonItem, so any other argument throws
        /// InvalidCastException. Enabled is only written when the value actually changes.
        /// </summary>
        private void RibbonItemEnabled(object send, bool enable)
        {
            RibbonItem rb = (RibbonItem)send;
            if (rb.Enabled != enable) rb.Enabled = enable;
        }

        /// <summary>
        /// Handler for the tool strip buttons. The button's Tag carries a TRIZToolBar entry whose
        /// FileNamePath is joined to rootDirPrefix: a prefix "C:\App" and "tools\a.htm" give
        /// "C:\App\tools\a.htm", while a rooted FileNamePath is used as it is. Entries with Window
        /// false load in the embedded browser; the others open the browser form with this form as
        /// owner.
        /// </summary>
        private void tb_Click(object sender, EventArgs e)
        {
            string toolPath = String.Empty;
            ToolStripButton tsb;
            TRIZToolBar tool;

            tsb = sender as ToolStripButton;
            tool = (TRIZToolBar)tsb.Tag;

            toolPath = System.IO.Path.Combine(rootDirPrefix, tool.FileNamePath);
            if (!tool.Window)
            {
                brw.Url = toolPath;
            }
            else
            {
                // The handler is taken off first, so a browser still open from an earlier click
                // keeps one FormClosed subscription. rb_Click does the same.
                frmBrowser.Instance.FormClosed -= new FormClosedEventHandler(frmBrowser_FormClosed);
                frmBrowser.Instance.FormClosed += new FormClosedEventHandler(frmBrowser_FormClosed);
                frmBrowser.Instance.ShowForm(sizeBrowser, locationBrowser, toolPath, toolPath, true, true, this);
            }
        }

        /// <summary>
        /// Saves the closed browser form's location and size. Both click handlers pass these values
        /// to ShowForm, so the next browser window reopens at the same place and size.
        /// </summary>
        void frmBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmBrowser fb = sender as frmBrowser;
            locationBrowser = fb.Location;
            sizeBrowser = fb.Size;
        }

        private void InitOptions()
        {
        }

        /// <summary>
        /// Rebuilds the Additional Tools panel from toolbarItems. The panel is cleared first, so
        /// repeated calls do not pile up buttons, and it is hidden when the list is empty.
        /// </summary>
        private void InitCustomRibbonPanel()
        {
            //clear additional tools
            ribPanelAdditionalTools.Items.Clear();
            if (toolbarItems.Count > 0)
            {
                //Fill Additional Tools Panel
                for (int i = 0; i < toolbarItems.Count; i++)
                {
                    RibbonButton rb = new RibbonButton(toolbarItems[i].Key);
                    // The image path is StartupPath plus a backslash plus the entry's ImagePath.
                    // If no file is found, the button keeps its text and default size.
                    if (File.Exists(Application.StartupPath + @"\" + toolbarItems[i].ImagePath))
                    {
                        // Reading the bytes into a MemoryStream leaves the image file unlocked on
                        // disk, which Image.FromFile would not.
                        System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + @"\" + toolbarItems[i].ImagePath)));
                        rb.SmallImage = img;
                        rb.MaxSizeMode = RibbonElementSizeMode.Medium;
                    }
                    rb.ToolTip = toolbarItems[i].ToolTip;
                    // rb_Click casts this Tag back to TRIZToolBar to find the page to open.
                    rb.Tag = toolbarItems[i];
                    ribPanelAdditionalTools.Items.Add(rb);
                    rb.Visible = true;
                    rb.Click += new EventHandler(rb_Click);
                    rb.RedrawItem();
                }
                ribPanelAdditionalTools.Visible = true;
            }
            else
            {
                ribPanelAdditionalTools.Visible = false;
            }

        }

        /// <summary>
        /// Same routing as tb_Click for the ribbon tool buttons, but the browser form gets no owner
        /// form, and any failure is shown in a message box instead of propagating.
        /// </summary>
        private void rb_Click(object sender, EventArgs e)
        {
            try
            {
                string toolPath = String.Empty;
                RibbonButton rb;
                TRIZToolBar tool;

                rb = (RibbonButton)sender;
                tool = (TRIZToolBar)rb.Tag;

                toolPath = System.IO.Path.Combine(rootDirPrefix, tool.FileNamePath);
                if (!tool.Window)
                {
                    brw.Url = toolPath;
                }
                else
                {
                    frmBrowser.Instance.FormClosed -= new FormClosedEventHandler(frmBrowser_FormClosed);
                    frmBrowser.Instance.FormClosed += new FormClosedEventHandler(frmBrowser_FormClosed);
                    frmBrowser.Instance.ShowForm(sizeBrowser, locationBrowser, toolPath, toolPath, true, true);
                }
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates the plug-in launcher and an empty formulators collection, then routes the
        /// launcher's submit and help events to this form. Its help is looked up under
        /// StartupPath\Shell.
        /// </summary>
        private void InitPfLauncher()
        {
            launcher = new Id.TRIZ.PFLauncher.PfLauncher();
            launcher.PathHelp = Application.StartupPath + @"\Shell";
            formulators = new Id.Core.IdObjects.IdObj.PfCollection();
            //подписка на события
            launcher.PfDirectionsSubmited += new Id.TRIZ.PFLauncher.PfLauncherHandler(launcher_PfDirectionsSubmited);
            launcher.PfDirectionsBeforeSubmited += new Id.TRIZ.PFLauncher.PfLauncherHandler(launcher_PfDirectionsBeforeSubmited);
            launcher.PfDirectionsAfterSubmited += new Id.TRIZ.PFLauncher.PfLauncherHandler(launcher_PfDirectionsAfterSubmited);
            launcher.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
            launcher.ShowCompriseLink = showComrise;
            // For any language other than en-US or empty, a localized resource file is looked for,
            // e.g. "ru-RU" gives StartupPath\ru-RU\Id.TRIZ.Pf.resources.xml. If that file is
            // missing, the launcher's Language stays unset.
            if (language != "en-US" && language != string.Empty)
            {
                string lang_local = Application.StartupPath + @"\" + language + @"\Id.TRIZ.Pf.resources.xml";
                if (File.Exists(lang_local))
                {
                    launcher.Language = File.ReadAllText(lang_local);
                }
            }
        }

        /// <summary>
        /// The navigator is bound to textControl1 itself, not to whichever control
        /// GetActiveTextControl returns, and takes the stored navigator display options.
        /// </summary>
        private void InitNavigator()
        {
            nav = new Navigator(textControl1);
            nav.ShowNavigateLines = navShowLines;
            nav.ShowNavigatePanel = navShowToolbar;
            nav.CollapseTopics = navCollapse;
            nav.SelMode = navSelMode;
            nav.NavigatorHeadingSelected += new NavigatorEvenHandler(nav_NavigatorHeadingSelected);
            nav.NavigatorTopicChanged += new EventHandler(nav_NavigatorTopicChanged);
            nav.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }


        /// <summary>
        /// Subscribes to the shared diagram naming form, which reports new and renamed diagram
        /// names back to the two handlers below.
        /// </summary>
        private void InitNewDiagram()
        {
            frmEditDiagram.Instance.NewDiagramNameCreated += new Shell.DiagramFormHandler(frmDiagram_NewNameCreated);
            frmEditDiagram.Instance.EditDiagramNameCreated += new Shell.DiagramFormHandler(frmDiagram_EditNameCreated);
            frmEditDiagram.Instance.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }


        /// <summary>
        /// Both branches create the diagram from urlDiagramFuncModeling. A TemplateIndex above 0
        /// creates nothing while templatesPF is empty, e.g. TemplateIndex 2 with zero templates
        /// does nothing; TemplateIndex 0 always creates the diagram.
        /// </summary>
        void frmDiagram_NewNameCreated(object send, DiagramFormEventArgs e)
        {
            if (e.TemplateIndex > 0)
            {
                if (templatesPF.Count > 0)
                {
                    NewDiagram(e.DiagramName, urlDiagramFuncModeling);
                }
            }
            else
            {
                NewDiagram(e.DiagramName, urlDiagramFuncModeling);
            }
        }


        /// <summary>
        /// Looks up the renamed diagram's field by id and by the type name "diagram" (the enum name
        /// in lower case). It renames the field, selects it and, in basic view, saves the whole
        /// topic. If no field matches, nothing happens.
        /// </summary>
        void frmDiagram_EditNameCreated(object send, DiagramFormEventArgs e)
        {
            TextField tf = null;
            string sid = string.Empty;

            tf = GetTextFieldById(e.DiagramId, BaseTextField.TextFieldType.diagram.ToString().ToLower());
            if (tf != null)
            {
                diagramField.UpdateDiagramName(tf, e.DiagramName);
                diagramField.SelectDiagram(tf);
                if (basicView)
                {
                    //save entire topic

                    SaveOneTopic();
                }
            }
        }

        /// <summary>
        /// Starts the embedded browser with browse mode off, its home and current address both set
        /// to homePage, and the stored zoom factor.
        /// </summary>
        private void InitBrowser()
        {
            brw.BrowseMode = false;
            brw.HomeUrl = homePage;
            brw.Url = homePage;
            brw.ZoomFactor = zoomLiteBrowser;
        }

        /// <summary>
        /// Routes redirect, submit, command and the before/after submit events of HTML pages to
        /// this form's handlers.
        /// </summary>
        private void InitDocHandler()
        {
            docHandler = new Id.Core.HtmlEventHandler.HtmlEventHandler();
            docHandler.RedirectedHtmlPage += new Id.Core.HtmlEventHandler.RedirectHtmlPageHandler(docHandler_RedirectedHtmlPage);
            docHandler.Submited += new Id.Core.HtmlEventHandler.SubmitedElementHandler(docHandler_Submited);
            docHandler.Command += new Id.Core.HtmlEventHandler.CommandActionHandler(docHandler_Command);
            docHandler.AfterSubmited += new EventHandler(docHandler_AfterSubmited);
            docHandler.BeforeSubmited += new EventHandler(docHandler_BeforeSubmited);
        }

        /// <summary>
        /// Binds the hyperlink handler to the text control that is active at the time of the call.
        /// </summary>
        private void InitLinkTextField()
        {
            linkField = new LinkTextField(GetActiveTextControl());
            linkField.HyperLinkClicked += new LinkTextFieldEventHandler(linkField_HyperLinkClicked);
            linkField.HyperLinkDoubleClicked += new LinkTextFieldEventHandler(linkField_HyperLinkDoubleClicked);
            linkField.HyperLinkEntered += new LinkTextFieldEventHandler(linkField_HyperLinkEntered);
        }

        void linkField_HyperLinkEntered(object sender, LinkTextFieldEventArgs e)
        {
            // The same flag is also raised by linkField_HyperLinkClicked.
            hyperLinkEntered = true;
        }


        /// <summary>
        /// Subscribes to the current fHyper instance. It must be called after each new frmHyperLink
        /// is created, because fHyper is replaced every time, and it needs fHyper to be non-null.
        /// </summary>
        private void InitHyperlinkFormEvents()
        {
            fHyper.NewHyperlinkCreated += new SubmitedHyperLinkHandler(fHyper_NewHyperlinkCreated);
            fHyper.UpdatedHyperlinkCreated += new SubmitedHyperLinkHandler(fHyper_UpdatedHyperlinkCreated);
            fHyper.RemoveHyperlink += new SubmitedHyperLinkHandler(fHyper_RemoveHyperlink);
            fHyper.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }

        /// <summary>
        /// URLs containing "DGR-" are diagram links. They are resolved to a plug-in name through
        /// the launcher, and nothing happens when that name is empty. Any other link opens the
        /// modal hyperlink editor, but only on a double click with Ctrl alone held; Ctrl+Shift does
        /// not count.
        /// </summary>
        void linkField_HyperLinkDoubleClicked(object sender, LinkTextFieldEventArgs e)
        {
            // Cleared first, so fHyper is null after any double click that does not open the
            // editor.
            fHyper = null;
            if (e.Url.Contains("DGR-"))
            {
                string pfName = launcher.GetPfName(e.Url);
                if (pfName != "")
                {
                    UpdateStatus(e.Type, e.Id, pfName, imgList1.Images["diagram"], pfName, true);
                    launcher.Show(e.Url);
                }
            }
            else
            {
                if ((ModifierKeys == Keys.Control))
                {
                    fHyper = new frmHyperLink(e.TextField, e.TextField.Text, e.Url);
                    InitHyperlinkFormEvents();
                    fHyper.TopMost = true;
                    fHyper.BringToFront();
                    fHyper.ShowDialog();
                }
            }
        }

        /// <summary>
        /// A single click always updates the status bar. For ordinary links it then opens the
        /// address unless exactly Ctrl is held, since Ctrl is kept for the editing double click;
        /// Ctrl+Shift still opens. A diagram link only shows its plug-in name.
        /// </summary>
        void linkField_HyperLinkClicked(object sender, LinkTextFieldEventArgs e)
        {
            hyperLinkEntered = true;
            if (e.Url.Contains("DGR-"))
            {
                string pfName = launcher.GetPfName(e.Url);
                if (pfName != "")
                {
                    UpdateStatus(e.Type, e.Id, pfName, imgList1.Images["diagram"], pfName, true);
                }
            }
            else
            {
                UpdateStatus(e.Type.ToLower(), e.Id, e.Url, imgList1.Images["hyperlink"], e.Url, true);
                if ((ModifierKeys != Keys.Control))
                {
                    // Local files open in a new window of the browser form. Anything else goes to
                    // OpenHyperLink, whose exceptions are swallowed, so a link that fails to start
                    // gives no message.
                    if (IsLocalFile(e.Url))
                    {
                        Id.Core.HtmlEventHandler.RedirectHtmlArg ea = new Id.Core.HtmlEventHandler.RedirectHtmlArg();
                        ea.NewWindow = true;
                        ea.ToUrl = e.Url;
                        OpenUrlInBrowserForm(sender, ea);
                    }
                    else
                    {
                        try
                        {
                            OpenHyperLink(e.Url);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        private bool IsLocalFile(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;

            // Если начинается с file://
            if (url.StartsWith("file:///", StringComparison.OrdinalIgnoreCase))
                return true;

            // Попробуем преобразовать в Uri
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                if (uri.IsFile && !uri.IsUnc)
                    return true; // Локальный диск (например, C:\file.txt)
                else
                    return false; // http://, UNC или другие схемы
            }
            else
            {
                // Если не Uri, то возможно путь напрямую (C:\file.txt)
                if (Path.IsPathRooted(url) && !url.StartsWith(@"\\"))
                    return true; // Похоже на локальный диск
                else
                    return false; // Похоже на сетевой путь
            }
        }

        private void OpenHyperLink(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                // Адрес без схемы (например, www.site.com) открываем как веб-ссылку
                if (!Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + url, UriKind.Absolute, out uri))
                    return;
            }
            if (!IsWebLinkScheme(uri))
                return;
            // This form is sent behind other windows before the shell starts the handler for the
            // address.
            SendToBack();
            Process.Start(uri.AbsoluteUri);
        }

        private static bool IsWebLinkScheme(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp
                || uri.Scheme == Uri.UriSchemeMailto;
        }

        private void InitBaseTextField()
        {
        }


        /// <summary>
        /// The ISQ handler is bound to textControl1 directly; its events are attached through
        /// IsqFieldSuscribeEvents.
        /// </summary>
        private void InitIsqTextField()
        {
            isqf = new IsqTextField(textControl1);
            IsqFieldSuscribeEvents();
        }

        /// <summary>
        /// Every call adds one more subscription, so calls must alternate with
        /// IsqFieldUnsubscribeEvents or each event reaches the handlers more than once. Does
        /// nothing while isqf is null.
        /// </summary>
        private void IsqFieldSuscribeEvents()
        {
            if (isqf != null)
            {
                isqf.IsqTextFieldClicked += new IsqtextFieldtHandler(isqf_IsqTextFieldClicked);
                isqf.IsqTextFieldEntered += new IsqtextFieldtHandler(isqf_IsqTextFieldEntered);
            }


        }
        /// <summary>
        /// Removal works with new delegate instances because C# delegates compare equal when they
        /// wrap the same method on the same object.
        /// </summary>
        private void IsqFieldUnsubscribeEvents()
        {
            if (isqf != null)
            {
                isqf.IsqTextFieldClicked -= new IsqtextFieldtHandler(isqf_IsqTextFieldClicked);
                isqf.IsqTextFieldEntered -= new IsqtextFieldtHandler(isqf_IsqTextFieldEntered);
            }
        }

        /// <summary>
        /// Binds the direction field handler to the active text control and routes its click, enter
        /// and double-click events.
        /// </summary>
        private void InitDirectTextField()
        {
            directf = new DirectTextField(GetActiveTextControl());
            directf.DirectTextFieldClicked += new DirectTextFieldtHandler(directf_DirectTextFieldClicked);
            directf.DirectTextFieldEntered += new DirectTextFieldtHandler(directf_DirectTextFieldEntered);
            directf.DirectTextFieldDoubleClicked += new DirectTextFieldtHandler(directf_DirectTextFieldDoubleClicked);
        }

        private string GetCurrentTemplateName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds a new template dictionary on each call, keyed by the names the text field
        /// formatter looks up. Because Add is used on a fresh dictionary, each key appears exactly
        /// once.
        /// </summary>
        private void InitTemplates()
        {
            rtfTemplates = new Dictionary<string, string>();
            rtfTemplates.Add("empty", GetConfigTemplate("emptyConfig/templateSection"));
            rtfTemplates.Add("isq", GetConfigTemplate("isqConfig/templateSection"));
            rtfTemplates.Add("isqmain", GetConfigTemplate("mainConfig/templateSection"));
            rtfTemplates.Add("isqmiddle", GetConfigTemplate("mainMiddleConfig/templateSection"));
            rtfTemplates.Add("isqshort", GetConfigTemplate("isqShortConfig/templateSection"));
            rtfTemplates.Add("idea", GetConfigTemplate("ideaConfig/templateSection"));
            rtfTemplates.Add("header", GetConfigTemplate("ideaConfig/headerSection"));
            rtfTemplates.Add("diagram", GetConfigTemplate("diagramConfig/templateSection"));
            rtfTemplates.Add("direction", GetConfigTemplate("directionConfig/templateSection"));
            rtfTemplates.Add("dirtitle", GetConfigTemplate("directionTitleConfig/templateSection"));
            rtfTemplates.Add("splash", GetConfigTemplate("splashConfig/templateSection"));
            rtfTemplates.Add("heading", GetConfigTemplate("headingConfig/templateSection"));
            rtfTemplates.Add("hyperlink", GetConfigTemplate("hyperlinkConfig/templateSection"));
            rtfTemplates.Add("refine", GetConfigTemplate("refineConfig/templateSection"));
            rtfTemplates.Add("bullet", GetConfigTemplate("bulletConfig/templateSection"));
        }

        /// <summary>
        /// A missing section, or one whose handler does not return a string, yields null through
        /// the "as" cast. Only an exception turns into the empty string.
        /// </summary>
        private string GetConfigTemplate(string section)
        {
            string s = string.Empty;
            try
            {
                s = ConfigurationManager.GetSection(section) as string;
            }
            catch (Exception ex)
            {
                s = string.Empty;
            }
            return s;
        }

        /// <summary>
        /// The formatter works on textControl2 and receives the rtfTemplates dictionary, so
        /// InitTemplates has to run first.
        /// </summary>
        private void InitTextFieldFormatter()
        {
            fieldFormatter = new Id.Core.TextFieldFormaterHandler.TextFieldFormatter(textControl2, rtfTemplates);
            fieldFormatter.TextFieldFormatterCreated += new Id.Core.TextFieldFormaterHandler.TextFieldFormatterHandler(fieldFormatter_TextFieldFormatterCreated);
        }

        /// <summary>
        /// Binds the diagram field handler to the active text control and routes its four diagram
        /// events to this form.
        /// </summary>
        private void InitDiagramHandler()
        {
            diagramField = new DiagramTextField(GetActiveTextControl());
            diagramField.DiagramEventHandled += new DiagranEventHandler(diagram_DiagramEventHandled);
            diagramField.DiagramDoubleClicked += new DiagranEventHandler(diagram_DiagramDoubleClicked);
            diagramField.DiagramClicked += new DiagranEventHandler(diagram_DiagramClicked);
            diagramField.DiagramFieldEntered += new DiagranEventHandler(diagram_DiagramFieldEntered);
        }

        /// <summary>
        /// Loads the contradiction matrix from StartupPath\Shell\Contradiction Matrix.xml and opens
        /// it at locationMatrix; a chosen operator arrives in ct_SelectedOperator.
        /// </summary>
        private void InitMatrix()
        {
            mtx = new Matrix(Application.StartupPath + @"\Shell\Contradiction Matrix.xml", locationMatrix);
            mtx.SelectedOperator += new Matrix40.SelectedOperatorHandler(ct_SelectedOperator);
            mtx.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }

        /// <summary>
        /// Creates the idea list at its saved location and passes it the auto-copy setting and the
        /// spelling object.
        /// </summary>
        private void InitIdeas()
        {
            ideas = new IdeaList(locationIdeas);
            ideas.SubmitedIdea += new Ideas.SubmitedIdeaHandler(ideas_SubmitedIdea);
            ideas.SubmitIdeaStarted += new SubmitIdeaStartedHandler(ideas_SubmitIdeaStarted);
            ideas.SubmitIdeaFinished += new SubmitIdeaFinishedHandler(ideas_SubmitIdeaFinished);
            ideas.IdeaFormClosed += new EventHandler(ideas_IdeaFormClosed);
            ideas.IdeaListAutoCopy = ideaAutoCopy;
            ideas.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
            ideas.Spelling = spelling;
        }

        /// <summary>
        /// Copies the idea form's location, size and dirty flag back into the form's fields when
        /// the idea window closes.
        /// </summary>
        void ideas_IdeaFormClosed(object sender, EventArgs e)
        {
            locationIdeas = ideas.FormLocation;
            ideaListSize = ideas.FormSize;
            ideasDirty = ideas.IdeasDirty;
        }

        private void InitIdeaTextField()
        {
            ideaField = new IdeaTextField(GetActiveTextControl());
            ideaField.IdeaClicked += new Id.Core.IdeaTextField.IdeaEventHandler(ideaField_IdeaClicked);
            ideaField.IdeaDoubleClicked += new Id.Core.IdeaTextField.IdeaEventHandler(ideaField_IdeaDoubleClicked);
            ideaField.IdeaEntered += new Id.Core.IdeaTextField.IdeaEventHandler(ideaField_IdeaEntered);
        }

        /// <summary>
        /// A failure while building the thumbnail view is swallowed, so the program continues with
        /// thumbnail left unset and no page selection events.
        /// </summary>
        private void InitThumb()
        {
            try
            {
                thumbnail = new Id.Core.Thumb.Thumb(textControl1, panel1);
                if (thumbnail != null)
                {
                    thumbnail.ThumbPageSelected += new Id.Core.Thumb.ThumbEventHandler(thumbnail_ThumbPageSelected);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses the updater field, so InitUpdateManager must have run. The silent check only
        /// happens when automatic download is switched on.
        /// </summary>
        private void StartAutoChekUpdate()
        {
            if (downloadAuto)
            {
                updater.SilentCheckForUpdate(downloadXml);
            }
        }
        /// <summary>
        /// Creates the updater in the updater field, giving it the download address, the running
        /// version and the auto-download setting, and subscribes the same handlers as the ref
        /// overload.
        /// </summary>
        private void InitUpdateManager()
        {
            updater = new Updater(downloadXml, GetVersion(), downloadFile, downloadAuto);
            updater.BackForms = new List<string>() { "frmStart", "frmMain"};
            updater.UpdateRequared += new DelegateUpdateRequared(updater_UpdateRequared);
            updater.UpdateManagerClosed += new DelegateUpdateManagerClosed(updater_UpdateManagerClosed);
            updater.UpdateManagerFormShown += new DelegateUpdateManagerFormShown(updater_UpdateManagerFormShown);
            updater.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }
        /// <summary>
        /// Does the same setup as the overload above, but stores the new updater in the caller's
        /// variable instead of the updater field.
        /// </summary>
        private void InitUpdateManager(ref Updater upd)
        {
            upd = new Updater(downloadXml, GetVersion(), downloadFile, downloadAuto);
            upd.BackForms = new List<string>() { "frmStart", "frmMain" };
            upd.UpdateRequared += new DelegateUpdateRequared(updater_UpdateRequared);
            upd.UpdateManagerClosed += new DelegateUpdateManagerClosed(updater_UpdateManagerClosed);
            upd.UpdateManagerFormShown += new DelegateUpdateManagerFormShown(updater_UpdateManagerFormShown);
            upd.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }

        /// <summary>
        /// When GetFreeUpdatePermission refuses, the explanation it wrote into message is shown as
        /// a dialog over the open frmUpdate window, if one is found. The updater is then stopped
        /// either way.
        /// </summary>
        void updater_UpdateManagerFormShown(object sender, EventArgs e)
        {
            string message = "";
            if (!GetFreeUpdatePermission(ref message))
            {
                //получить форму на котором будет отображать уведомление
                Form f = GetOpenForm("frmUpdate");

                if (f != null)
                {
                    //форма уведомления
                    frmNotify fn = new frmNotify(message, Id.TRIZ.Shell.Properties.Resources.infLicenseStatus);
                    fn.ShowDialog(f);
                }

                // The updater that raised the event is the one stopped.
                ((Updater)sender).Stop();
            }
        }

        /// <summary>
        /// The refine builder reads its file from StartupPath, then "//Shell//", then pathRefine,
        /// and routes its submit and help events to this form.
        /// </summary>
        private void InitRefineBuilder()
        {
            rfBuilder = new Id.TRIZ.RefineBuilder.RefBuilder(Application.StartupPath + "//Shell//" + pathRefine);
            rfBuilder.BeforeSubmited += new EventHandler(rfBuilder_BeforeSubmited);
            rfBuilder.Submited += new Id.Core.HtmlEventHandler.SubmitedElementHandler(rfBuilder_Submited);
            rfBuilder.AfterSubmited += new EventHandler(rfBuilder_AfterSubmited);
            rfBuilder.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
        }
        /// <summary>
        /// Runs only while lic1 is null, so repeated calls do nothing once a manager exists. The
        /// license file path is set before LoadLicenseFile, and GetLicenseSource fills webSource
        /// before the call. Any exception is shown, lic1 is reset to null and the main form closes.
        /// </summary>
        private void InitLicense()
        {
            string licenseFile = string.Empty;
            bool webSource = false;

            if (lic1 == null)
            {
                try
                {
                    lic1 = new LicenseCryptManager(licKey, productId);
                    lic1.DbUrl = downloadXml;
                    lic1.Continue += new Id.Core.LicenseCrypt.ContinueHandler(lic1_Continue);
                    lic1.RenewRequest += new Id.Core.LicenseCrypt.RenewRequestHandler(lic1_RenewRequest);
                    lic1.LicenseError += new Id.Core.LicenseCrypt.LicenseErrorHandler(lic1_LicenseError);
                    lic1.RestoreServiceConnection += new Id.Core.LicenseCrypt.RestoreServiceConnectionHandler(lic1_RestoreServiceConnection);
                    lic1.RenewResult += new Id.Core.LicenseCrypt.RenewResultHandler(lic1_RenewResult);
                    lic1.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
                    lic1.ServiceConnected += new Id.Core.LicenseCrypt.LicenseErrorHandler(lic1_ServiceConnected);
                    lic1.EMailProductId = lic1.ProductId;
                    lic1.EMailProductName = ProductName;
                    lic1.EMail = eMail;
                    lic1.BuyPathQR = Application.StartupPath + @"\Shell\qr.jpg";
                    lic1.BuyPhone = buyNowPhone;
                    // The progress screen opened here is closed by the license event handlers
                    // below, whichever outcome the license check reports.
                    frmProcEx.ShowProcesScreen();
                    Thread.Sleep(100);
                    UpdateProcessForm(Id.TRIZ.Shell.Properties.Resources.msgCheckLicense, 1);
                    lic1.LicFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, licFile);
                    lic1.LoadLicenseFile(GetLicenseSource(out webSource), licReg, webSource);
                }
                catch (Exception ex)
                {
                    TopMostMessageBox.Show(ex.Message, "License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lic1 = null;
                    Close();
                }
            }

        }

        /// <summary>
        /// Writes a "LogIn" entry to the service log only when LogSupport is on, adding the message
        /// text when it is non-empty.
        /// </summary>
        private void lic1_ServiceConnected(object sender, Id.Core.LicenseCrypt.LicenseError e)
        {
            if (lic1.LogSupport)
            {
                if (e.Message.Length > 0)
                {
                    lic1.UpdateServiceLog("LogIn", e.Message);
                }
                else
                {
                    lic1.UpdateServiceLog("LogIn");
                }

            }
        }

        /// <summary>
        /// Picks where the license is read from. A non-empty licHost wins and marks the source as
        /// web. Otherwise the license file path is returned only when the registry value is missing
        /// and the file exists. In every other case the result is empty.
        /// </summary>
        private string GetLicenseSource(out bool web)
        {
            string licenseFile = System.IO.Path.Combine(Application.StartupPath, licFile);
            string licSource = "";

            string keypath = licReg.Replace("HKLM", "HKEY_LOCAL_MACHINE");

            string keyname;
            // licReg holds key and value name joined by "@". "HKLM\Software\X\@Lic" gives the key
            // "HKEY_LOCAL_MACHINE\Software\X" and the value name "Lic", because Remove(ind - 1)
            // also drops the character before "@". A string without "@" makes Remove throw.
            int ind = keypath.IndexOf("@");
            keyname = keypath.Substring(ind + 1);
            keypath = keypath.Remove(ind - 1);

            web = false;
            if (licHost != "")
            {
                licSource = licHost;
                web = true;
            }
            else if (Microsoft.Win32.Registry.GetValue(keypath, keyname, null) == null)
            {
                if (System.IO.File.Exists(licenseFile))
                {
                    licSource = licenseFile;
                }
            }
            return licSource;
        }

        /// <summary>
        /// Returns "" on any failure, including a missing value: GetValue then returns null and
        /// ToString throws inside the try.
        /// </summary>
        private string GetRegestryKeyValue(string keypath, string valuename)
        {
            string value = "";
            try
            {
                string regKey = GetRegPath(keypath);
                string regValue = valuename;
                object m = Microsoft.Win32.Registry.GetValue(regKey, regValue, null);
                value = m.ToString();
            }
            catch (Exception ex)
            {
                value = "";
            }
            return value;
        }

        /// <summary>
        /// Only the "HKLM" abbreviation is expanded, at every place it occurs; other hive names
        /// pass through unchanged.
        /// </summary>
        private static string GetRegPath(string keypath)
        {
            string regKey = keypath.Replace("HKLM", "HKEY_LOCAL_MACHINE");

            return regKey;
        }

        /// <summary>
        /// There is no catch here, so registry errors go straight to the caller.
        /// </summary>
        private void SetRegestryKeyValue(string keypath, string keyname, string value)
        {
            string regKey = GetRegPath(keypath);

            Microsoft.Win32.Registry.SetValue(regKey, keyname, value);
        }

        void lic1_RenewResult(object sender, Id.Core.LicenseCrypt.RenewResultArg e)
        {
            frmProcEx.CloseForm();
        }

        void lic1_RestoreServiceConnection(object sender, EventArgs e)
        {
            frmProcEx.CloseForm();
            FHBR_Failed = false;//Если восстановили сервис, можно обратно включить пункты требующие дополнительную авторизацию
        }


        /// <summary>
        /// Whatever the error, CloseForm runs after the switch as well, so the default branch
        /// closes the progress screen twice.
        /// </summary>
        void lic1_LicenseError(object sender, Id.Core.LicenseCrypt.LicenseError e)
        {
            switch (e.Error)
            {
                case "FHBR":
                    FHBR_Failed = true;
                    Close();//Код прекращается, чтобы не нагружать сервис
                    break;
                default:
                    frmProcEx.CloseForm();
                    break;
            }
            frmProcEx.CloseForm();
        }
        void lic1_RenewRequest(object sender, Id.Core.LicenseCrypt.RenewRequestArg e)
        {
            frmProcEx.CloseForm();
        }

        /// <summary>
        /// A refused license closes the main form once the progress screen is gone; an allowed one
        /// only closes the progress screen.
        /// </summary>
        void lic1_Continue(object sender, Id.Core.LicenseCrypt.AllowedLicenseArg e)
        {
            frmProcEx.CloseForm();
            if (!e.Allowed)
            {
                Close();
            }
        }
    }
}
