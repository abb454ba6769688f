/*
 * Reacts to events from the editor's text fields, the HTML page handler, the ideas list, the
 * diagram launcher, the updater and the project file handler, and moves the caret in the TX Text
 * Control editors. Several insert paths (docHandler_Submited, IdeaInsert, SplitText) use the same
 * pattern: while the caret sits inside a text field, they move one line with NewLinePos and retry,
 * and they insert only once the caret is outside any field. When fieldFormatter raises its created
 * event, the content of textControl2 is copied as RTF into the active editor or into targetTX,
 * which IdeaInsert chooses. submitedMode is read after SubmitDialog and cleared when a submit
 * ends, and it gates the submit handlers. Project loading runs Start, then Progress, then
 * Finished: the editor and browser are disabled, a progress screen is shown, and everything is
 * restored or a save is retried.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

/*idea4win*/
using TXTextControl;
using TXTextControl.Windows.Forms;
using Id.Core.ColorPicker;
using Id.Core.Thumb;
using Id.Core.IsqTextField;
using Id.Core.IdeaTextField;
using Id.Core.HyperLinkTextField;
using Id.Core.DiagramTextField;
using Id.Core.DirectionTextField;
using Id.Core.ImageViewer;
using Id.Core.Navigator;
using Id.Core.FileHandler;
using Id.Core.TextFieldFormaterHandler;
using Id.TRIZ.Ideas;
using Id.Core.IdObjects;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.Matrix40;
using Id.Core.UpdateManager;
using Keyoti.RapidSpell;
using Id.Core.LicenseCrypt;
using Id.TRIZ.Shell.Properties;
using System.Xml;
using Id.Core.BaseTextField;
using Microsoft.Win32;
using Id.Core.HelpContext;
using Id.Core.LiteBrowser;
using Id.Core.HtmlEventHandler;
using Id.TRIZ.OpenAIChat;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Pads the two status strip separators with 2 and 6 spaces and routes hover and move
        /// events from both ImgLic and Img to the same status handlers. Each call adds the handlers
        /// again, so it belongs in one-time setup.
        /// </summary>
        private void InitStatusStripLicItems()
        {
            statusStrip.Items["Sep0"].Text = new string(' ', 2);
            statusStrip.Items["Sep1"].Text = new string(' ', 6);

            ImgLic.MouseHover += new System.EventHandler(this.itemStatus_MouseHover);
            ImgLic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemStatus_MouseMove);
            Img.MouseHover += new System.EventHandler(this.itemStatus_MouseHover);
            Img.MouseMove += new System.Windows.Forms.MouseEventHandler(this.itemStatus_MouseMove);
        }

        /// <summary>
        /// Rebuilds TargetTopics from the targetTopics XML setting, mapping each child's source
        /// attribute to its id attribute. For example, a child with source "a" and id "1" adds a →
        /// 1. Any exception, such as a child without one of the two attributes, clears the map
        /// instead of leaving it partly filled.
        /// </summary>
        private void LoadTargetTopicsConfig()
        {
            try
            {
                TargetTopics.Clear();
                XmlDocument doc = new XmlDocument();
                doc = Id.TRIZ.Shell.Properties.Settings.Default.targetTopics;
                // Selects only the element children of a root named topics. A root with another
                // name gives an empty list and an empty map without an error.
                XmlNodeList list = doc.SelectNodes("/topics/*");
                foreach (XmlNode n in list)
                {
                    TargetTopics.Add(n.Attributes["source"].Value, n.Attributes["id"].Value);
                }
            }
            catch (Exception)
            {
                TargetTopics.Clear();
            }
        }

        private void thumbnail_ThumbPageSelected(object sender, EventArgs e)
        {
            nav.NavigateTopic();
        }

        #region HtmlPage events
        private void docHandler_BeforeSubmited(object sender, EventArgs e)
        {
            bool dialogTitle = false;
            // Asks the user about submitting page items. submitedMode then decides whether the
            // following Submited events insert anything.
            SubmitDialog(Resources.dlgSubmitItems, dialogTitle);
        }

        private void docHandler_AfterSubmited(object sender, EventArgs e)
        {
            // Ends the submit batch, so later Submited events from the page do nothing.
            submitedMode = false;
        }

        private void docHandler_Submited(object sender, SubmitedElementArg e)
        {
            if (submitedMode)
            {
                // A caret inside a field would put the new text inside it. The caret moves down a
                // line and the handler calls itself again. NewLinePos falls back to the end of the
                // text when there is no next line, which stops the retries.
                if (GetActiveTextControl().TextFields.GetItem() == null)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // Opens a new paragraph with a left indent of 270 before the formatter inserts
                    // the submitted text, URL, type and reference id.
                    GetActiveTextControl().Selection.Text = "\r\n";
                    GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = 270;

                    fieldFormatter.InsertFormattedText(e.Text, e.Url, e.Type, e.RefId);
                }
                else
                {
                    this.NewLinePos(true);
                    docHandler_Submited(sender, e);
                }
                GetActiveTextControl().Focus();
            }
        }

        private void docHandler_Command(object sender, CommandElementArgs e)
        {
            // Matches exact action strings from the page. Any other action is ignored.
            switch (e.Action)
            {
                case "run evoluation":
                    {
                        string keyHLM = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                        string keyWow64HLM = @"SOFTWARE\WOW6432NODE\Microsoft\Windows\CurrentVersion\Uninstall";
                        // Looks for the display name under the WOW6432Node uninstall key first and
                        // then under the native key. An empty result means it was not found in
                        // that key.
                        string path = GetInstallLocation(keyWow64HLM, runModuleDisplayName);

                        if (path.Length == 0)
                        {
                            path = GetInstallLocation(keyHLM, runModuleDisplayName);
                        }

                        if (path.Length > 0)
                        {
                            // The module name is appended directly to the install location, so the
                            // location must already end with a separator, or runModule must begin
                            // with one.
                            RunInstalled(path + runModule);
                        }
                        else
                        {
                            // The message box title comes from the current template's "tabproduct"
                            // setting.
                            TopMostMessageBox.Show("Can't find " + runModuleDisplayName, GetTemplatesSetting(currentTemplateId, "tabproduct"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    break;
                case "new diagram":
                    {
                        CreateDiagram();
                    }
                    break;
                case "delete diagram":
                    {
                        DeleteDiagram(false);
                    }
                    break;
                case "rename diagram":
                    {
                        RenameDiagram();
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        private void isqf_IsqTextFieldEntered(object sender, IsqTextFieldEventArgs e)
        {
            // A field with a Url always updates the status with the flag true. A field without a
            // Url updates the status only when it belongs to iwb, and then with the flag false.
            if (e.Url != "")
                UpdateStatus(e.Type, e.Id, e.Url, imgList1.Images["topic"], e.Name, true);
            else
                if (e.Owner == iwb)
                    UpdateStatus(e.Type, e.Id, e.Url, imgList1.Images["topic"], e.Name, false);

            // The refine button is turned off while an ISQ field is entered, and the topic panel
            // is refreshed for the new position.
            ribBtnObjRef.Enabled = false;
            UpdateTopicPanel();
        }

        private void isqf_IsqTextFieldClicked(object sender, IsqTextFieldEventArgs e)
        {
        }

        /// <summary>
        /// Enabling switches to the object tools tab, checks the refine button and returns the
        /// refine status text. Disabling returns an empty string, so the status shows no direction
        /// type.
        /// </summary>
        private string ActivateRefineButton(bool enable)
        {
            string formulateTypeDir = string.Empty;

            if (enable)
            {
                ribBtnObjRef.Enabled = true;
                this.ActivateRibbonTab("CONTEXT_OBJECT_TOOLS");
                this.SelectObjToolsButton(ribBtnObjRef);
                formulateTypeDir = Properties.Resources.statusTypeDirectionRefine;
            }
            else
            {
                ribBtnObjRef.Enabled = false;
            }

            return formulateTypeDir;
        }

        private void directf_DirectTextFieldEntered(object sender, DirectTextFieldEventArgs e)
        {
            string formulateTypeDirection = "";

            // In basic view the refine button is always enabled and the status is left unchanged.
            if (!basicView)
            {
                bool enable = false;

                // The else belongs to the inner if. An empty DiagramCode leaves enable false. A
                // code listed in refids enables the button at once. Any other code is looked up
                // with rfBuilder.Find using the code, id and formulate type.
                if (e.DiagramCode != "")
                    if (Array.IndexOf(refids, e.DiagramCode) > -1)
                        enable = true;
                    else
                        enable = rfBuilder.Find(e.DiagramCode, e.Id, e.FormulateType);

                formulateTypeDirection = this.ActivateRefineButton(enable);

                if (e.Url != "")
                {
                    // A direction with non-blank AI text shows that text in the browser instead of
                    // updating the status. Without AI text, the status shows the direction with
                    // the refine type text.
                    if (e.AIText.Trim().Length > 0)
                    {
                        brw.DocumentText = e.AIText;
                    }
                    else
                    {

                        UpdateStatus(e.Type, formulateTypeDirection, e.Url, imgList1.Images["direction"], e.Name, true);
                    }
                }
            }
            else
            {
                ribBtnObjRef.Enabled = true;
            }
        }

        /// <summary>
        /// Unchecks every checked RibbonButton other than btn in the panels of ribTabObjects and
        /// then checks btn. btn ends up the only checked button there. Items that are not
        /// RibbonButtons are left alone.
        /// </summary>
        private void SelectObjToolsButton(RibbonButton btn)
        {
            foreach (RibbonPanel bufferPan in ribTabObjects.Panels)
            {
                for (int i = 0; i < ribTabObjects.Panels.Count; i++)
                {
                    foreach (RibbonItem item in ribTabObjects.Panels[i].Items)
                    {
                        if (item is RibbonButton)
                        {
                            if ((RibbonButton)item != btn)
                            {
                                if (((RibbonButton)item).Checked == true)
                                {
                                    ((RibbonButton)item).Checked = false;
                                }
                            }
                        }
                    }
                }
            }
            if (btn.Checked == false)
                btn.Checked = true;
        }

        private void directf_DirectTextFieldClicked(object sender, DirectTextFieldEventArgs e)
        {
        }

        private void directf_DirectTextFieldDoubleClicked(object sender, DirectTextFieldEventArgs e)
        {
            // Only directions linked to a diagram can be refined. A double-click on any other
            // direction does nothing.
            if (e.DiagramCode != "")
                this.RefineDirection();
        }

        private void fieldFormatter_TextFieldFormatterCreated(object sender, TextFieldFormatterEventArgs e)
        {
            string buff;
            // Saved so that HideSelection can be switched off while the diagram is selected and
            // then restored.
            bool hideSelection = GetActiveTextControl().HideSelection;
            int indent = -1;

            switch (e.Type)
            {
                case diagramAttrValue:
                    // The paragraph's indent is read before the RTF is loaded and applied again
                    // afterwards, so the insert keeps the target paragraph's indent.
                    indent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                    textControl2.Save(out buff, TXTextControl.StringStreamType.RichTextFormat);
                    GetActiveTextControl().Selection.Load(buff, TXTextControl.StringStreamType.RichTextFormat);
                    if (e.Selected)
                    {
                        GetActiveTextControl().HideSelection = false;
                        // In basic view the current topic is saved first, and the diagram is
                        // selected with the extra false argument.
                        if (basicView)
                        {
                            SaveOneTopic();
                            diagramField.SelectDiagram(e.Field, GetActiveTextControl(), false);
                        }
                        else
                        {
                            diagramField.SelectDiagram(e.Field, GetActiveTextControl());
                        }

                        GetActiveTextControl().HideSelection = hideSelection;
                    }
                    GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = indent;
                    break;
                case "dirtitle":
                    textControl2.Save(out buff, TXTextControl.StringStreamType.RichTextFormat);
                    GetActiveTextControl().Selection.Load(buff, TXTextControl.StringStreamType.RichTextFormat);
                    break;
                case topicAttrValue:
                    textControl2.Save(out buff, TXTextControl.StringStreamType.RichTextFormat);
                    GetActiveTextControl().Selection.Load(buff, TXTextControl.StringStreamType.RichTextFormat);
                    break;
                // The idea RTF goes into targetTX, the editor or report control that IdeaInsert
                // chose. The indent is still read from and restored on the active control.
                case ideaAttrValue:
                    indent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                    textControl2.Save(out buff, TXTextControl.StringStreamType.RichTextFormat);
                    targetTX.Selection.Load(buff, TXTextControl.StringStreamType.RichTextFormat);
                    GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = indent;
                    break;
                case directionAttrValue:
                    // The indent comes from textControl2, the source, so the inserted direction
                    // takes the source's indent, not the target's.
                    indent = textControl2.Selection.ParagraphFormat.LeftIndent;
                    textControl2.Save(out buff, TXTextControl.StringStreamType.RichTextFormat);
                    GetActiveTextControl().Selection.Load(buff, TXTextControl.StringStreamType.RichTextFormat);
                    GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = indent;
                    break;
                case "text":
                case "hyperlink":
                    textControl2.Save(out buff, TXTextControl.StringStreamType.RichTextFormat);
                    // If the RTF ends with a final paragraph mark, it is replaced with plain
                    // formatting so the loaded text does not add an extra empty paragraph; a text
                    // item then gets its newline by hand, a link stays within its line. A buffer
                    // shorter than 6 characters would throw here.
                    string ptrn = buff.Substring(buff.Length - 6);

                    if (ptrn == @"\par }")
                        buff = buff.Replace(ptrn, @"\plain\f1\fs22  }");

                    GetActiveTextControl().Selection.Load(buff, TXTextControl.StringStreamType.RichTextFormat);
                    if (e.Type == "text")
                        GetActiveTextControl().Selection.Text = Environment.NewLine;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Takes the table with id 111 from the active control and places the caret at the start
        /// position of the cell after the current one. Length is cleared first, so the caret moves
        /// without a selection. Nothing happens when the table is absent or no next cell qualifies.
        /// </summary>
        private void NewLine1()
        {
            TXTextControl.Table tbl = GetActiveTextControl().Tables.GetItem(111);
            if (tbl != null)
            {
                TXTextControl.TableCell cell = this.GetNextCell(tbl.Cells.GetItem(), tbl);
                if (cell != null)
                {
                    GetActiveTextControl().Selection.Length = 0;
                    GetActiveTextControl().Selection.Start = cell.Start - 1;
                }
            }
        }

        /// <summary>
        /// Walks the cells in collection order, finds the one whose Name equals curCell's, and
        /// returns the first later cell that passes IsTableCell. For cells A, B, C with current A
        /// and B failing IsTableCell, the result is C. The result is null when no cell matches the
        /// name or no later cell qualifies.
        /// </summary>
        private TXTextControl.TableCell GetNextCell(TXTextControl.TableCell curCell, TXTextControl.Table tb)
        {
            bool found = false;
            TXTextControl.TableCell next = null;

            foreach (TXTextControl.TableCell child in tb.Cells)
            {
                if (child.Name == curCell.Name)
                {
                    found = true;
                    continue;
                }
                if (found)
                {
                    if (IsTableCell(child))
                    {
                        next = child;
                        break;
                    }
                }
            }

            return next;
        }

        /// <summary>
        /// Moves the caret to the start of the next line, out of the text field it is in.
        /// </summary>
        private void NewLinePos()
        {
            NewLinePos(true);
        }

        private void NewLinePos(bool next)
        {
            NewLinePos(next, GetActiveTextControl());
        }

        private void NewLinePos(bool next, TXTextControl.TextControl tx)
        {
            // +1 moves to the line below, -1 to the line above.
            int position = next ? 1 : -1;
            // Recorded so that an unchanged caret position can detect that the line move failed.
            int start = tx.Selection.Start;
            try
            {
                TXTextControl.InputPosition pos = tx.InputPosition;
                // Moving by line goes to column 0 of the line above or below; an invalid position,
                // such as past the last line, throws and is ignored.
                TXTextControl.InputPosition nextLine = new TXTextControl.InputPosition(pos.Page, pos.Line + position, 0);
                tx.InputPosition = nextLine;
            }
            catch (Exception)
            {
            }
            // With no line to move to, the caret goes to the end (or the start) of the text, so the
            // callers that retry outside a text field reach a place without one.
            if (tx.Selection.Start == start)
            {
                tx.Selection.Start = next ? tx.TextLength : 0;
            }
        }

        /// <summary>
        /// Unlike the bool overload, this one moves direction lines (2 means two lines down), does
        /// nothing inside a table and has no fallback to the end or start of the text. Errors from
        /// an invalid line are swallowed.
        /// </summary>
        private void NewLinePos(int direction)
        {
            try
            {
                if (GetActiveTextControl().Tables.GetItem() == null)
                {
                    TXTextControl.InputPosition pos = GetActiveTextControl().InputPosition;
                    TXTextControl.InputPosition nextLine = new TXTextControl.InputPosition(pos.Page, pos.Line + direction, 0);
                    GetActiveTextControl().InputPosition = nextLine;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the overload above, but for the given control instead of the active one.
        /// </summary>
        private void NewLinePos(int direction, TXTextControl.TextControl tx)
        {
            try
            {
                if (tx.Tables.GetItem() == null)
                {
                    TXTextControl.InputPosition pos = tx.InputPosition;
                    TXTextControl.InputPosition nextLine = new TXTextControl.InputPosition(pos.Page, pos.Line + direction, 0);
                    tx.InputPosition = nextLine;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Inserts cnt line breaks at the caret. A cnt of zero or less inserts nothing.
        /// </summary>
        private void InsertNewLine(int cnt)
        {
            for (int i = 0; i < cnt; i++)
                GetActiveTextControl().Selection.Text = Environment.NewLine;
        }

        private void InsertNewLine(int cnt, TXTextControl.TextControl tx)
        {
            for (int i = 0; i < cnt; i++)
                tx.Selection.Text = Environment.NewLine;
        }

        /// <summary>
        /// Each break gets the form's style field and the given left indent before it is typed, so
        /// every new paragraph has that formatting.
        /// </summary>
        private void InsertNewLine(int cnt, TXTextControl.TextControl tx, int leftindent)
        {
            for (int i = 0; i < cnt; i++)
            {
                tx.Selection.FormattingStyle = style;
                tx.Selection.ParagraphFormat.LeftIndent = leftindent;
                tx.Selection.Text = Environment.NewLine;
            }
        }

        /// <summary>
        /// Here the style parameter hides the form's field, so the caller chooses the paragraph
        /// style.
        /// </summary>
        private void InsertNewLine(int cnt, TXTextControl.TextControl tx, int leftindent, string style)
        {
            for (int i = 0; i < cnt; i++)
            {
                tx.Selection.FormattingStyle = style;
                tx.Selection.ParagraphFormat.LeftIndent = leftindent;
                tx.Selection.Text = Environment.NewLine;
            }
        }

        /// <summary>
        /// When the caret is inside a field, it moves down a line and the method retries. Outside
        /// fields, it inserts newline breaks and then moves direction lines. For example,
        /// SplitText(2, -1) inserts two breaks and then steps up one line into the space just made.
        /// </summary>
        private void SplitText(int newline, int direction)
        {
            if (GetActiveTextControl().TextFields.GetItem() == null)
            {
                this.InsertNewLine(newline);
                this.NewLinePos(direction);
            }
            else
            {
                this.NewLinePos(true);
                this.SplitText(newline, direction);
            }
        }

        /// <summary>
        /// Same steps as above on the given control. Its recursion also relies on NewLinePos(true,
        /// tx) reaching a position outside any field.
        /// </summary>
        private void SplitText(int newline, int direction, TXTextControl.TextControl tx)
        {
            if (tx.TextFields.GetItem() == null)
            {
                this.InsertNewLine(newline, tx);
                this.NewLinePos(direction, tx);
            }
            else
            {
                this.NewLinePos(true, tx);
                this.SplitText(newline, direction, tx);
            }
        }

        #region LiteBrowser
        /// <summary>
        /// Joins every match of expr in text into one string. An empty result means no match, and
        /// callers use only its length.
        /// </summary>
        private string ValidateUrl(string text, string expr)
        {
            string url = "";
            MatchCollection mc = Regex.Matches(text, expr);

            foreach (Match m in mc)
            {
                url += m.ToString();
            }
            return url;
        }

        private void brw_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The pattern is anchored at the start and must find a word followed by a dot there.
            // about:blank and file: URLs fail it, and the embedded browser navigates to them
            // itself.
            string url = ValidateUrl(e.Url.ToString(), @"^(http|http(s)?://)?([\w-]+\.)+[\w-]+[.com|.in|.org|.net]+(\[\?%&=]*)?");

            // A matching URL is handed to OpenHyperLink, and the embedded navigation is cancelled.
            if (url.Length > 0)
            {
                OpenHyperLink(e.Url.ToString());
                e.Cancel = true;
            }
        }

        private void brw_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The blank page is loaded while the browser is reset, and it is ignored here.
            if (e.Url.ToString() != "about:blank")
            {
                CloseIllustrationForms();

                if (sender is Editor)
                {
                    UpdateStatus(e.Url.LocalPath);

                    // The handler is attached to each newly loaded document, so its submit and
                    // command events come from the current page. The open-in-browser button shows
                    // only for URLs containing ILLUSTRATIONS in any case.
                    docHandler.Document = brw.Document;
                    brw.btnOpenBrowser.Visible = brw.Url.ToUpper().IndexOf("ILLUSTRATIONS") > -1 ? true : false;
                }
                // An open search form gets focus back after the page loads. Otherwise focus goes
                // to the editor if it can take it.
                if (FindOpenForms("frmSearchEx"))
                {
                    Form frmB = this.GetOpenForm("frmSearchEx");
                    frmB.Activate();
                }
                else
                {
                    if (GetActiveTextControl().CanFocus)
                        GetActiveTextControl().Focus();
                }
            }
        }

        private void docHandler_RedirectedHtmlPage(object sender, RedirectHtmlArg e)
        {
            // Only redirects that ask for a new window are shown, with the target resolved under
            // rootDirPrefix.
            if (e.NewWindow == true)
            {
                ShowInBrowserWindow(Path.Combine(rootDirPrefix, e.ToUrl));
            }
        }

        /// <summary>
        /// Shows the page in the shared browser window. The handlers are taken off before they are
        /// added, so a reused frmBrowser.Instance keeps one subscription each.
        /// </summary>
        private void ShowInBrowserWindow(string path)
        {
            frmBrowser.Instance.FormClosed -= new FormClosedEventHandler(frmBrowser_FormClosed);
            frmBrowser.Instance.FormClosed += new FormClosedEventHandler(frmBrowser_FormClosed);
            frmBrowser.Instance.Resize -= new EventHandler(this.Instance_Resize);
            frmBrowser.Instance.Resize += new EventHandler(this.Instance_Resize);
            frmBrowser.Instance.ShowForm(sizeBrowser, locationBrowser, path, path, true, false, this);
            // The help handler is taken off and added again after ShowForm, like the other
            // handlers, so it is never doubled.
            frmBrowser.Instance.HelpContextRequested -= new HelpContextHandler(control_HelpContextRequested);
            frmBrowser.Instance.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
            // Focus goes back to the main form after the browser window is shown.
            this.Focus();
        }

        private void OpenUrlInBrowserForm(object sender, RedirectHtmlArg e)
        {
            try
            {
                // Unlike the redirect handler, the URL is used as given and not combined with
                // rootDirPrefix. Any error while showing the window is swallowed.
                if (e.NewWindow == true)
                {
                    ShowInBrowserWindow(e.ToUrl);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Instance_Resize(object sender, EventArgs e)
        {
            // The browser's position and size are saved only when it is minimised, from its bounds
            // before that, and are used for the next ShowForm call.
            if (frmBrowser.Instance.WindowState == FormWindowState.Minimized)
            {
                frmBrowser form = sender as frmBrowser;
                this.locationBrowser = form.RestoreBounds.Location;
                this.sizeBrowser = form.RestoreBounds.Size;
            }
        }

        #endregion LiteBrowser matrix

        private void ct_SelectedOperator(object sender, OperatorEventArgs e)
        {
            // The operator's Url is relative to rootDirPrefix and is joined with a backslash.
            string path = rootDirPrefix + @"\" + e.Url;
            brw.Url = path;
        }

        # region Diagram handlers
        private void diagram_DiagramFieldEntered(object sender, DiagramEventArgs e)
        {
            // Outside basic view, entering a diagram field switches to the object tools tab,
            // checks the diagram button and shows the diagram in the status.
            if (!basicView)
            {
                this.ActivateRibbonTab("CONTEXT_OBJECT_TOOLS");
                this.SelectObjToolsButton(ribBtnObjDiagram);
                UpdateStatus(e.Type, e.Id, e.Url, imgList1.Images["diagram"], e.Name, true);
            }
        }

        private void diagram_DiagramClicked(object sender, DiagramEventArgs e)
        {
        }


        private void diagram_DiagramDoubleClicked(object sender, DiagramEventArgs e)
        {
            // Enables the diagram context menu and opens the formulator registered under the
            // diagram's id.
            ContextMenu_Text_Diagram.Enabled = true;
            launcher.Show(e.Id);
        }

        private void diagram_DiagramEventHandled(object sender, DiagramEventArgs e)
        {
            // A known id is renamed in the launcher only when its stored name differs, and then
            // shown.
            if (launcher.ContainsId(e.Id))
            {
                if (launcher.GetPfName(e.Id) != e.Name)
                {
                    launcher.Rename(e.Id, e.Name);
                }
                launcher.Show(e.Id);
            }
            else
            {
                // An unknown id is added with just its id and name, unless the edit dialog used a
                // template.
                if (!frmEditDiagram.Instance.Template)
                {
                    launcher.Add(e.Id, e.Name);
                }
                else
                {
                    string paramsPF = string.Empty;
                    // For a template found in templatesPF, the templates are reloaded and the
                    // template's parameters are read. The formulator is added only when those
                    // parameters are non-empty. Show is still called for the id after this branch.
                    if (templatesPF.ContainsKey(frmEditDiagram.Instance.TemplateIndex.ToString()))
                    {
                        LoadTemplatesPF(templatespf);
                        UpdateTempltesPF(frmEditDiagram.Instance.TemplateIndex.ToString(), out paramsPF);
                        if (paramsPF.Length > 0)
                        {
                            launcher.Add(e.Id, e.Name, paramsPF);
                        }
                    }
                    else
                    {
                        launcher.Add(e.Id, e.Name);
                    }
                }
                launcher.Show(e.Id);
            }
            if (!basicView)
                UpdateStatus(e.Type, e.Id, e.Url, imgList1.Images["diagram"], e.Name, true);
        }
        # endregion

        # region Ideas handlers
        private void ideas_SubmitIdeaStarted(object sender, SubmitedIdeasTarget e)
        {
            bool dialogTitle = false;
            SubmitDialog("idea(s)", dialogTitle);

            // Runs only if the dialog left submit mode on. Outside a field the selection is
            // collapsed, so inserted ideas do not replace selected text.
            if (submitedMode)
            {

                if (GetActiveTextControl().TextFields.GetItem() == null)
                {
                    GetActiveTextControl().Selection.Length = 0;
                }

                Cursor.Current = Cursors.WaitCursor;

                switch (e.Target)
                {
                    // Report targets collect the ideas in textControl3. It is reset to one
                    // paragraph break with the caret at 0, so each report starts empty.
                    case "ReportRTF":
                    case "ReportHTML":
                        textControl3.Text = "\r\n";
                        textControl3.Selection.Start = 0;
                        break;
                }
            }
        }

        private void ideas_SubmitIdeaFinished(object sender, SubmitedIdeasTarget e)
        {
            if (submitedMode)
            {
                // stop wait cursor 
                Cursor.Current = Cursors.Default;
                // insert footer to Rtf doc
                string path;

                switch (e.Target)
                {
                    // AddFooter returns the report path. An empty path skips saving the RTF
                    // report.
                    case "ReportRTF":
                        path = AddFooter(textControl3);
                        if (path.Length > 0)
                        {
                            SaveReportFromRtf(path, "ReportRTF", "IDEA");
                        }
                        break;
                    case "ReportHTML":
                        // The HTML report is saved from textControl3 without the footer step.
                        SaveReport(textControl3, "ReportHTML", "IDEA");
                        break;
                    default:
                        break;
                }
            }
        }

        private void ideas_SubmitedIdea(object sender, SubmitedIdeaEventArgs e)
        {
            // A key of "0" leaves the caret where it is. Any other key selects that idea field
            // first, so IdeaInsert starts inside it and steps off it before inserting.
            if (submitTargetIdea.Key != "0")
            {
                TextField cfield = GetTextFieldById(submitTargetIdea.Key, BaseTextField.TextFieldType.Idea.ToString().ToLower());
                BaseTextField.SelectField(GetActiveTextControl(), cfield, true);
            }

            this.IdeaInsert(e);
        }

        private int IdeaInsert(SubmitedIdeaEventArgs e)
        {
            TXTextControl.TextField field = null;
            int pos = -1;

            // targetTX follows the submit target: the active editor for "Editor", textControl3 for
            // both reports. Any other target keeps the previous targetTX.
            if (GetActiveTextControl().TextFields.GetItem() == null)
            {
                if(e.Target == "Editor")
                {
                    targetTX = GetActiveTextControl();
                }
                if (e.Target == "ReportRTF")
                {
                    targetTX = textControl3;
                }
                if (e.Target == "ReportHTML")
                {
                    targetTX = textControl3;
                }

                // Searches for the next line break from the caret, so the idea goes to the end of
                // the current line. If there is none, it goes at the caret.
                pos = targetTX.Find("\n", targetTX.Selection.Start, TXTextControl.FindOptions.WholeWord);
                if (pos == -1)
                {
                    pos = targetTX.Selection.Start;
                }
                targetTX.Selection.Start = pos;
                targetTX.Selection.Length = 0;
                // A paragraph break is typed before the formatted idea. The formatter's created
                // event then loads the idea RTF into targetTX.
                targetTX.Selection.Text = "\r\n";
                fieldFormatter.InsertFormattedText(e.Idea, urlIdea, "idea", ideaTitle, ideaRate, ideaTitleInsert, ideaCreated);
                // The new field is found by the idea's id, selected and scrolled into view.
                field = GetIdeaFieldById(e.Idea.Id);
                if (field != null)
                {
                    ideaField.SelectIdeaText(field, false);
                    scrollToTextPosition(field.Start);
                }
            }
            else
            {
                // Inside an idea field the caret moves up a line, and inside any other field it
                // moves down. The method then retries.
                bool next = GetTextFieldType() == ideaAttrValue ? false : true;
                this.NewLinePos(next);
                this.IdeaInsert(e);
            }

            // Returns -1 when the caret started inside a field, because the result of the
            // recursive call is not kept.
            return pos;
        }

        private void ideaField_IdeaDoubleClicked(object sender, IdeaEventArgs e)
        {
            if (!basicView)
            {
                UpdateStatus(e.Type, e.Id, e.Url, imgList1.Images["idea"], "", true);
            }
            // The ideas form opens at its remembered location and size. The editor's selection
            // stays visible while it is shown, and spelling is passed on after ShowForm.
            ideas.FormLocation = this.locationIdeas;
            ideas.FormSize = this.ideaListSize;
            GetActiveTextControl().HideSelection = false;
            ideas.ShowForm(e.Id, this);
            ideas.Spelling = spelling;
        }

        private void ideaField_IdeaClicked(object sender, IdeaEventArgs e)
        {
        }

        /// <summary>
        /// Outside basic view, entering an idea field switches to the object tools tab, checks the
        /// idea button and shows the idea in the status.
        /// </summary>
        private void ideaField_IdeaEntered(object sender, IdeaEventArgs e)
        {
            if (!basicView)
            {
                this.ActivateRibbonTab("CONTEXT_OBJECT_TOOLS");
                this.SelectObjToolsButton(ribBtnObjIdea);
                UpdateStatus(e.Type, e.Id, e.Url, imgList1.Images["idea"], e.Name, true);
            }
        }

        #endregion

        # region Update's handlers

        private void updater_UpdateRequared(object sender, DownloadedVersionInfo e)
        {
            this.ShowUpdateForm(e);

        }

        private void updater_UpdateManagerClosed(object sender, FormClosingEventArgs e)
        {
            // Keeps the user's automatic download choice and stops the updater once its form
            // closes.
            this.downloadAuto = ((Updater)sender).Auto;
            ((Updater)sender).Stop();
        }
        #endregion

        /// <summary>
        /// Shows the text on the progress form. A positive sleep blocks the calling thread for that
        /// many milliseconds, so the last message stays readable before the form is closed.
        /// </summary>
        private void UpdateProcessForm(string text, int value, int sleep)
        {
            frmProcEx.UpdateForm(text);
            if (sleep > 0)
                Thread.Sleep(sleep);
        }

        private void UpdateProcessForm(string text, int value)
        {
            frmProcEx.UpdateForm(text);
        }

        #region FileHandler events
        private void fileHandler1_ProjectFileStart(object sender, ProjectFileHandlerEventArgs e)
        {
            // The editor and browser stay disabled until ProjectFileFinished, so the document
            // cannot change during the load or save. The 100 ms pause gives the progress screen
            // time to appear.
            this.GetActiveTextControl().Enabled = false;
            this.brw.Enabled = false;
            frmProcEx.ShowProcesScreen();
            System.Threading.Thread.Sleep(100);
            this.UpdateProcessForm(e.ProgressText, e.ProgressValue);
        }

        private void fileHandler1_ProjectFileProgress(object sender, ProjectFileHandlerEventArgs e)
        {
            // Cleared during progress and set again only when the file operation ends without an
            // error.
            projectLoaded = false;
            this.UpdateProcessForm(e.ProgressText, e.ProgressValue);
        }

        private void fileHandler1_ProjectFileFinished(object sender, ProjectFileHandlerEventArgs e)
        {
            string progressMessage = string.Empty;
            string errorText = string.Empty;

            if (e.Err != 0)
            {
                if (e.Mode == "save")
                {
                    // This one error code on save triggers a retry. The progress form closes, the
                    // editor is refreshed and FileSave runs again. The return skips re-enabling
                    // the controls, which the retry's own events handle.
                    if (e.Err == -532459699)
                    {
                        // Retries continue while the counter is at most
                        // ERR_RECOVERY_ATTEMPT_COUNT. With a count of 2, attempts 0, 1 and 2 allow
                        // three retries. The fourth failure shows the big-file message and resets
                        // the counter to 0.
                        if (err_recovery_attempt <= ERR_RECOVERY_ATTEMPT_COUNT)
                        {
                            err_recovery_attempt++;
                            frmProcEx.CloseForm();
                            this.GetActiveTextControl().Refresh();
                            FileSave();
                            return;
                        }
                        else
                        {
                            progressMessage = Properties.Resources.msgErrBigFile;
                            err_recovery_attempt = 0;
                        }
                    }
                }
                // The resource message is preferred when set; otherwise the handler's progress
                // text is used. In both cases the error code is appended after a colon.
                errorText = progressMessage != "" ? progressMessage : e.ProgressText;

                TopMostMessageBox.Show(errorText + ":" + e.Err.ToString(), Properties.Resources.msgErrSave, MessageBoxButtons.OK, MessageBoxIcon.Error);
                frmProcEx.CloseForm();
                Cursor.Current = Cursors.Default;
                this.GetActiveTextControl().Enabled = true;
                this.brw.Enabled = true;
                this.GetActiveTextControl().Refresh();
            }
            else
            {
                if (e.Project != null)
                {
                    // The loaded ideas replace the list. Each idea's Rtf is taken by index from
                    // its Content, and both dirty flags are cleared so the fresh project does not
                    // count as changed.
                    ideas.Ideas = e.Project.Ideas;
                    for (int i = 0; i < ideas.Ideas.Count; i++)
                    {
                        ideas.Ideas[i].Rtf = e.Project.Ideas[i].Content.Value;
                    }
                    ideas.IdeasDirty = false;
                    ideasDirty = false;
                    // The launcher is emptied and closed and then refilled with the project's
                    // formulators, so none are left from the previous project.
                    launcher.Clear();
                    launcher.Close();
                    foreach (Id.Core.IdObjects.IdObj.Pf pf in e.Project.Formulators)
                    {
                        launcher.Add(pf.Id, pf.Title, pf.XmlContent);
                    }
                }
                projectLoaded = true;
                this.RefreshNavigatorList();
                this.RefreshThumb();
                // Shows the final message for 700 ms before the progress form closes.
                UpdateProcessForm(e.ProgressText, e.ProgressValue, 700);
                frmProcEx.CloseForm();
                this.GetActiveTextControl().Enabled = true;

                // The browser was disabled in ProjectFileStart; it is turned back on here and on
                // the error path.
                if (!brw.Enabled) 
                {
                    brw.Enabled = true;
                }

                // Reinitialises the view mode when the current mode fails validation for the newly
                // loaded state.
                if (!ValidateViewMode())
                    this.InitViewMode();
            }
        }
        #endregion
    }
}
