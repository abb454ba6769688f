/*
 * Drives the main window's status strip, start screen, report export, thumbnail and ruler panels,
 * and several text-control event handlers, and reads template settings out of the templatesXML
 * string. frmStart's ProjectClicked handler fills startMode and startFileName, which
 * CheckStartMode reads afterwards. The same handler calls ResetCurrentState to copy template
 * settings into form fields, and then ResetObjects to push those fields into the launcher, file
 * handler, browser, toolbar and ribbon. Status updates go through UpdateStatus, which shortens and
 * cleans the message, resolves the URL against rootDirPrefix, may reload the browser and finally
 * refreshes the license panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Keyoti.RapidSpell;
using TXTextControl;
using TXTextControl.Windows.Forms;
using Id.Core.HelpContext;
using Id.Core.FileHandler;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.Navigator;
using Id.Core.LiteBrowser;
using Id.Core.ColorPicker;
using Id.Core.DiagramTextField;
using Id.Core.DirectionTextField;
using Id.TRIZ.Shell.Properties;
using Id.Core.Thumb;
using Id.TRIZ.Matrix40;
using Id.Core.IdObjects;
using Id.Core.LicenseCrypt;
using Id.Core.UpdateManager;
using System.Runtime.InteropServices.ComTypes;
using System.Media;
using Id.Core.ImageViewer;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Id.TRIZ.RefineBuilder;
using System.Diagnostics;
using Id.Core.BaseTextField;
using Id.Core.IdeaTextField;
using Id.TRIZ.Ideas;
using Id.TRIZ.OpenAIChat;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {

        #region --- Outdent text

        /// <summary>
        /// Moves the selection's left indent back by a fixed 270, but never sets it below 216. For
        /// example, 500 becomes 230, while 260 or 100 becomes 216, so a very small indent is raised
        /// rather than lowered.
        /// </summary>
        private void FormatOutdent()
        {
            // Below 270, subtracting would give less than the 216 floor, so the indent is set to
            // that floor instead.
            if (GetActiveTextControl().Selection.ParagraphFormat.LeftIndent < 270)
            {
                GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = 216;
            }
            else
            {
                GetActiveTextControl().Selection.ParagraphFormat.LeftIndent -= 270;
            }
        }


        /// <summary>
        /// Works like the fixed-step overload, but the step and the floor are both indent. With
        /// indent 300: 700 becomes 400, 500 becomes 300, and 100 is raised to 300, so the result is
        /// never below indent.
        /// </summary>
        private void FormatOutdent(int indent)
        {
            if (GetActiveTextControl().Selection.ParagraphFormat.LeftIndent < (indent * 2))
            {
                GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = indent;
            }
            else
            {
                GetActiveTextControl().Selection.ParagraphFormat.LeftIndent -= indent;
            }
        }
        #endregion


        #region ---- Helper ----
        /// <summary>
        /// Scrolls the active editor vertically so that the character after textPosition is at the
        /// top. It keeps the horizontal scroll at 0, and positions at or past the end go to the
        /// last line instead.
        /// </summary>
        private void scrollToTextPosition(int textPosition)
        {
            Point pt = GetActiveTextControl().ScrollLocation;

            // the text must not scroll beyond the text/document range
            if (textPosition < GetActiveTextControl().TextChars.Count)
            {
                // the new Y-position is the current text position + 1
                pt = new System.Drawing.Point(0, GetActiveTextControl().TextChars[textPosition + 1].Bounds.Y);
            }
            else
            {
                // This branch runs when textPosition is not below the character count, and it
                // scrolls to the bottom line of the document.
                pt = new System.Drawing.Point(0, GetActiveTextControl().Lines[GetActiveTextControl().Lines.Count].TextBounds.Y);
            }

            // scroll the text to the calculated position
            GetActiveTextControl().ScrollLocation = pt;

            // The thumbnail mirrors the visible area, so it is redrawn after the scroll, but only
            // when the thumbnail ribbon checkbox is on.
            if (ribChkThumb.Checked) RefreshThumb();
        }

        #endregion

        /// <summary>
        /// Sets the shared submitedMode flag that later submit steps read. With dlg true the user
        /// decides through a Yes/No box that names objname. With dlg false the flag is set to true
        /// without asking.
        /// </summary>
        private void SubmitDialog(string objname, bool dlg = true)
        {
            if (dlg)
            {
                DialogResult answer = TopMostMessageBox.Show(Resources.msgSubmitDlg1 + objname + ' ' + Resources.msgSubmitDlg2,
                Resources.msgSubmitDlgCaption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                submitedMode = (answer == DialogResult.Yes) ? true : false;
            }
            else
            {
                submitedMode = true;
            }
        }

        #region ---- Save report statement ----
        /// <summary>
        /// Exports tx as an RTF (.doc) or HTML (.htm) report through a save dialog, then opens the
        /// saved file with its shell association. Any other reportType leaves save false, so
        /// nothing is shown or written. Every exception is caught here and shown as a warning box.
        /// </summary>
        private void SaveReport(TextControl tx, string reportType, [Optional]string source)
        {

            string ext = "";
            string filter = "";
            string startMsg = "";
            string stopMsg = "";
            string file = "";
            object type = null;
            bool save = false;


            try
            {

                // The source picks the base report name, and unknown sources fall back to the
                // generic report name. When source is omitted, file stays empty and the name comes
                // only from the open document, if there is one.
                if (source != null)
                {
                    switch (source)
                    {
                        case "ISQ":
                            file = Resources.reportName;
                            break;
                        case "IDEA":
                            file = Resources.reportIdeaName;
                            break;

                        default:
                            file = Resources.reportName;
                            break;
                    }

                }


                // An unsaved document has no file name, so reports default to the user's Personal
                // folder. Otherwise the report goes next to the document and is prefixed with its
                // name, for example "Plan" plus a space plus the report name.
                if (fileHandler1.DocumentFileName == "")
                {
                    reportFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                else
                {
                    reportFolder = Path.GetDirectoryName(fileHandler1.DocumentFileName);
                    file = Path.GetFileNameWithoutExtension(fileHandler1.DocumentFileName) + " " + file;
                }

                switch (reportType)
                {
                    case "ReportRTF":
                        ext = "doc";
                        filter = "Report Files(*.doc)|*.doc";
                        startMsg = Resources.exportConvertRTF;
                        stopMsg = Resources.exportCompletedRTF;
                        type = StreamType.RichTextFormat;
                        save = true;
                        break;

                    case "ReportHTML":
                        ext = "htm";
                        filter = "Report Files(*.htm)|*.htm";
                        startMsg = Resources.exportConverHTML;
                        stopMsg = Resources.exportCompletedHTML;
                        type = StreamType.HTMLFormat;
                        save = true;
                        break;
                }

                // type is only cast after one of the two known cases has set it, because save is
                // true only in those cases.
                if (save)
                {
                    file = Path.Combine(reportFolder, file + "." + ext);


                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                    saveFileDialog1.Filter = filter;
                    saveFileDialog1.Title = Resources.msgSaveDlg2;
                    saveFileDialog1.DefaultExt = ext;
                    saveFileDialog1.InitialDirectory = reportFolder;
                    saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(file);
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        CreateReport(tx, saveFileDialog1.FileName, (StreamType)type, startMsg, stopMsg);
                        Cursor.Current = Cursors.Default;

                        // The report opens in whatever program is registered for .doc or .htm once
                        // it has been written.
                        System.Diagnostics.Process.Start(saveFileDialog1.FileName);

                    }
                }


            }

            catch (System.Exception ex)
            {
                // Both progress windows are closed first so that the error box is not hidden
                // behind them.
                frmProcEx.CloseForm();

                if (procStatus != null)
                {
                    procStatus.Close();
                }
                string msg = "";
                string message = "";

                // A specific exception code is mapped to a big-file message; message holds that text,
                // or ex.Message for any other code, and the box below shows it.
                Int32 code = ex.HResult;
                if (code == -532459699)
                {
                    msg = Resources.msgErrBigFile;
                }
                message = (msg != "") ? msg : ex.Message;


                TopMostMessageBox.Show(message, Resources.errSaveReportCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shows the progress screen, reports the start message, saves synchronously on the UI
        /// thread, reports the finish message and closes the screen. The short sleep gives the
        /// progress screen a moment before the blocking save.
        /// </summary>
        private void CreateReport(TextControl tx, string file, StreamType type, string startMsg, string stopMsg)
        {
            frmProcEx.ShowProcesScreen();
            Thread.Sleep(100);
            UpdateProcessForm(startMsg, 3, 100);
            tx.Save(file, type);
            UpdateProcessForm(stopMsg, 4, 500);
            frmProcEx.CloseForm();
        }

        #endregion


        /// <summary>
        /// Does nothing if the tool panel is already collapsed. Otherwise it collapses the panel
        /// and switches to web layout, which also hides both rulers.
        /// </summary>
        private void CloseToolPanel()
        {
            if (!splitContainer2.Panel1Collapsed)
            {
                splitContainer2.Panel1Collapsed = true;
                ShowThumb(TXTextControl.ViewMode.WebLayout);
            }
        }

        private void RefreshThumb()
        {
            if (thumbnail != null) thumbnail.ShowThumb();
        }

        #region --- Thumbnail

        /// <summary>
        /// Applies the view mode to the active editor and fits the side panel to it. Web layout
        /// hides both rulers and the thumbnail panel, page view opens and refreshes the thumbnail,
        /// and draft leaves the panels as they are. Toolbar button states are recomputed for every
        /// mode.
        /// </summary>
        private void ShowThumb(ViewMode mode)
        {
            GetActiveTextControl().ViewMode = mode;


            switch (mode)
            {
                case ViewMode.WebLayout:
                    rulerBar1.Visible = false;
                    rulerBar2.Visible = false;
                    splitContainer2.Panel1Collapsed = true;



                    break;

                case ViewMode.PageView:
                    splitContainer2.Panel1Collapsed = false;
                    RefreshThumb();

                    break;

                case ViewMode.Draft:
                    break;

            }
            EnableToolbarButtons();
        }

        private void ShowThumb(bool show)
        {
            splitContainer2.Panel1Collapsed = !show;
            RefreshThumb();
        }

        #endregion

        #region --- Prepare application start
        /// <summary>
        /// Returns true only when the start screen's choice leaves a document in the editor: an
        /// Open whose FileOpen returns non-null, or a New. Exit, a failed open and any mode not
        /// listed return false.
        /// </summary>
        private bool CheckStartMode()
        {
            bool ret = false;

            switch (startMode)
            {

                case frmStart.StartMode.Open:
                    if (fileHandler1.FileOpen(startFileName) != null)
                    {
                        textControl1.Focus();
                        ret = true;
                    };

                    break;

                case frmStart.StartMode.New:
                    FileNew();
                    textControl1.Focus();
                    ret = true;
                    break;

                case frmStart.StartMode.Exit:
                    ret = false;
                    break;
            }

            return ret;
        }

        #endregion

        #region --- Ruler

        /// <summary>
        /// Rulers are shown only in page view, so a request to show them from any other mode first
        /// switches to page view and then calls itself again to take the page-view branch. Hiding
        /// never changes the view mode. rulerBar2 always follows rulerBar1.
        /// </summary>
        private void ShowRulers(bool show)
        {

            if (GetActiveTextControl().ViewMode == ViewMode.PageView)
            {
                rulerBar1.Visible = show;
                rulerBar2.Visible = rulerBar1.Visible;
            }
            else
            {
                if (show)
                {
                    GetActiveTextControl().ViewMode = ViewMode.PageView;

                    ShowRulers(show);
                }
                else
                {
                    rulerBar1.Visible = false;
                    rulerBar2.Visible = rulerBar1.Visible;
                }
            }
            GetActiveTextControl().Focus();
        }


        #endregion

        #region --- License show
        /// <summary>
        /// licHost is loaded only if the host file exists, so it keeps its earlier value otherwise.
        /// licKey always comes from the saved settings.
        /// </summary>
        private void LoadLicenseConfig()
        {
            if (System.IO.File.Exists(hostIPPath))
            {
                licHost = System.IO.File.ReadAllText(hostIPPath);
            }
            licKey = Settings.Default.licValidKey;


        }

        #endregion

        #region --- Templates configurations

        /// <summary>
        /// Builds a file-dialog filter from every child of the projects root, labelled with the
        /// node's name attribute. A node with name A and ext abc gives "A files (*.abc)|*.abc".
        /// Entries are joined with "|".
        /// </summary>
        private string GetNamedFilters()
        {
            string filtr = "";
            string ext = "";
            string title = "";

            int cnt = 0;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(templatesXML);
            XmlNodeList nodeList = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in nodeList)
            {
                title = GetXmlAttribute(node, "name");
                ext = GetXmlAttribute(node, "ext");
                if (ext != "" && title != "")
                {
                    filtr += title + " files (*." + ext + ")|*." + ext + "";

                }
                // The separator depends only on the node index, so a node without name or ext
                // still adds the separator even though it adds no entry.
                if (cnt < nodeList.Count - 1)
                {
                    filtr += "|";
                }
                cnt++;
            }
            return filtr;
        }


        /// <summary>
        /// Like GetNamedFilters but labels entries with the upper-cased extension; it also leaves
        /// currentTemplateExt set to the last template's extension.
        /// </summary>
        private string GetFilters()
        {

            string filtr = "";
            string ext = "";
            int cnt = 0;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(templatesXML);
            XmlNodeList nodeList = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in nodeList)
            {
                ext = GetXmlAttribute(node, "ext");
                // Nodes without ext add no entry, but because of the index check below they still
                // add a separator.
                if (ext != "")
                {
                    currentTemplateExt = ext;
                    filtr += ext.ToUpper() + " files (*." + ext + ")|*." + ext + "";

                }
                if (cnt < nodeList.Count - 1)
                {
                    filtr += "|";
                }
                cnt++;
            }
            return filtr;
        }

        /// <summary>
        /// Returns attrname from the template node whose productid matches id, ignoring case. If
        /// several nodes match, the loop keeps going and the last match wins. No match, or any load
        /// or parse exception, gives an empty string.
        /// </summary>
        private string GetAttributeValueFromTemplatesXML(string id, string attrname)
        {
            string prod = "";
            string val = "";

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(templatesXML);
                XmlNodeList nodeList = doc.SelectNodes("/projects/*");
                foreach (XmlNode node in nodeList)
                {
                    prod = GetXmlAttribute(node, "productid");
                    if (id.ToUpper() == prod.ToUpper())
                    {
                        val = GetXmlAttribute(node, attrname);
                    }
                }
            }
            catch (Exception)
            {
                val = "";
            }
            return val;
        }

        /// <summary>
        /// A missing attribute, or a node with no attribute collection, throws while Value is read.
        /// That exception is caught, so callers get an empty string instead of null.
        /// </summary>
        private string GetXmlAttribute(XmlNode node, string name)
        {
            string value = string.Empty;
            try
            {
                value = node.Attributes[name].Value;
            }
            catch (Exception)
            {
                value = string.Empty;
            }

            return value;

        }

        #endregion

        #region --- Toolbar
        /// <summary>
        /// Fills toolbarItems from the tools children of a project XML. Each node must have key,
        /// path, img and window attributes, or reading Value throws, and nothing in this method
        /// catches that.
        /// </summary>
        private void CtreateToolbar(string xml)
        {
            string key = "";
            toolbarItems.Clear();
            TRIZToolBar item;
            item = new TRIZToolBar();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlNodeList nodeList = doc.SelectNodes("/project/tools/*");
            foreach (XmlNode node in nodeList)
            {
                // A key that names a resource is replaced by that resource's text, so the label
                // and tooltip can be localised. An unknown key is used as it stands.
                key = GetResourceValue(node.Attributes["key"].Value);
                item.Key = (key != "") ? key : node.Attributes["key"].Value;

                item.FileNamePath = node.Attributes["path"].Value;
                item.ImagePath = node.Attributes["img"].Value;
                item.ToolTip = item.Key;
                // check window
                switch (node.Attributes["window"].Value)
                {
                    case "on":
                        item.Window = true;
                        break;
                    case "off":
                        item.Window = false;
                        break;
                    default:
                        break;
                }
                toolbarItems.Add(item);
            }

        }

        /// <summary>
        /// Looks up a resource by name and returns its ToString() text. A missing resource, or any
        /// exception from the lookup, gives an empty string.
        /// </summary>
        private string GetResourceValue(string key)
        {

            string value = "";
            object objvalue = null;

            try
            {
                objvalue = Id.TRIZ.Shell.Properties.Resources.ResourceManager.GetObject(key);
                if (objvalue != null)
                {
                    value = objvalue.ToString();
                }
            }
            catch (Exception)
            {
                value = "";
            }

            return value;
        }

        #endregion

        #region --- Update application status panels
        /// <summary>
        /// Shows the title in the message panel and stores url's local path in the Url panel's Tag,
        /// which UpdateStatus later passes to UpdateBrowser as the current page. url must be
        /// absolute, or the Uri constructor throws.
        /// </summary>
        private void UpdateStatusUrl(string url, string title)
        {
            UpdateStatusShowItems(false, true, true, true, false);
            statusStrip.Items["Message"].Text = title;
            statusStrip.Items["Url"].Text = url;
            statusStrip.Items["Url"].Tag = new Uri(url).LocalPath;
        }


        /// <summary>
        /// Turns a path into a display title. For example, "C:\\Work\\my_project-v2.doc" becomes
        /// "my project v2".
        /// </summary>
        private string GetShortFileName(string fullName)
        {
            string shortFileName = Path.GetFileNameWithoutExtension(fullName);
            shortFileName = shortFileName.Replace("_", " ");
            shortFileName = shortFileName.Replace("-", " ");

            return shortFileName;

        }

        /// <summary>
        /// Reads the product version from the running assembly's file version resource. The Version
        /// constructor throws if that string is not in numeric dotted form.
        /// </summary>
        private Version GetVersion()
        {
            Version version;
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            version = new Version(fileVersionInfo.ProductVersion);

            return version;

        }

        /// <summary>
        /// Each Visible property is written only when it differs from the wanted value, so panels
        /// that are already right are left alone.
        /// </summary>
        private void UpdateStatusShowItems(bool showUrl, bool showMsg, bool showImg, bool showType, bool showLic)
        {

            if (statusStrip.Items["Url"].Visible != showUrl)
            {
                statusStrip.Items["Url"].Visible = showUrl;
            };

            if (statusStrip.Items["Message"].Visible != showMsg)
            {
                statusStrip.Items["Message"].Visible = showMsg;
            };

            if (statusStrip.Items["Img"].Visible != showImg)
            {
                statusStrip.Items["Img"].Visible = showImg;
            };

            if (statusStrip.Items["Type"].Visible != showType)
            {
                statusStrip.Items["Type"].Visible = showType;
            };
        }

        /// <summary>
        /// Strips round, curly and square brackets from status text. For example, "Idea (A) [1]"
        /// becomes "Idea A 1".
        /// </summary>
        private string CleanFieldText(string text)
        {
            StringBuilder cleanupText = new StringBuilder(text);
            cleanupText.Replace("(", "");
            cleanupText.Replace(")", "");
            cleanupText.Replace("{", "");
            cleanupText.Replace("}", "");
            cleanupText.Replace("[", "");
            cleanupText.Replace("]", "");

            return cleanupText.ToString();

        }

        /// <summary>
        /// Refreshes the status strip for the object under the caret. type, url and msg must be
        /// non-null, because their lengths and contents are read directly.
        /// </summary>
        private void UpdateStatus(string type, string id, string url, System.Drawing.Image image, string msg, bool loadUrl = true)
        {
            string urlLocalPath = "";

            bool showImg = (image == null) ? false : true;
            bool showUrl = (url != "") ? true : false;
            bool showMsg = (msg != "") ? true : false;
            bool showType = (type != "") ? true : false;

            // Messages of 70 characters or more are cut at a word boundary so they fit the panel.
            if (msg.Length > 0)
            {
                // format message
                msg = TruncateAtWord(msg, 70);
            }

            statusStrip.Items["Type"].Text = GetResourceValueType(type);
            // A refine direction is marked by adding the bracketed refine label to the type text.
            if (id == Resources.statusTypeDirectionRefine)
            {
                id = " (" + Resources.statusTypeDirectionRefine + ")";
                statusStrip.Items["Type"].Text += id;
            }
            statusStrip.Items["Type"].Tag = type;
            statusStrip.Items["Img"].Image = image;
            statusStrip.Items["Img"].Tag = type;
            statusStrip.Items["Message"].Text = CleanFieldText(msg);

            // Hyperlinks are not resolved against the local root, so they leave the Url panel and
            // its Tag untouched.
            if (url != "" && type != "hyperlink")
            {
                urlLocalPath = Path.Combine(rootDirPrefix, url);
                Uri u = new Uri(urlLocalPath);
                urlLocalPath = u.LocalPath;
                statusStrip.Items["Url"].Text = urlLocalPath;

                // The Tag still holds the page from the previous update, which is passed to
                // UpdateBrowser as curUrl before the Tag is replaced. On the first update the Tag
                // is null, so the browser is not loaded.
                if (statusStrip.Items["Url"].Tag != null)
                {

                    if (loadUrl)
                    {
                        UpdateBrowser(url, statusStrip.Items["Url"].Tag.ToString());
                    }
                }
                statusStrip.Items["Url"].Tag = urlLocalPath;
            }

            UpdateStatusShowItems(false, showMsg, showImg, showType, true);

            // update panel show
            UpdateStatusLic();

        }

        private void UpdateStatus(string url)
        {
            statusStrip.Items["UrlEx"].Text = url;
        }

        /// <summary>
        /// Returns input unchanged when it is null or shorter than length. Otherwise it cuts at the
        /// last space at or before index length and adds "...". For example, with length 70 and the
        /// last such space at 65, the first 65 characters are trimmed and get "..." appended. With
        /// no space, or a space only at index 0, the cut is made at length.
        /// </summary>
        private string TruncateAtWord(string input, int length)
        {
            if (input == null || input.Length < length)
                return input;
            int iNextSpace = input.LastIndexOf(" ", length, System.StringComparison.Ordinal);
            return string.Format("{0}...", input.Substring(0, (iNextSpace > 0) ? iNextSpace : length).Trim());
        }

        /// <summary>
        /// Any exception while reading the license summary hides the License panel. ImgLic is left
        /// in its current state.
        /// </summary>
        private void UpdateStatusLic()
        {

            String licInfo = "";
            try
            {
                UpdateStatusLicPanels(lic1.GetLicenseInfoShort());

            }
            catch (Exception)
            {
                statusStrip.Items["License"].Visible = false;
            }
        }

        /// <summary>
        /// Empty text hides both license panels. Otherwise both are shown, with the key image from
        /// imgList1.
        /// </summary>
        private void UpdateStatusLicPanels(string txt)
        {
            if (txt.Length > 0)
            {
                statusStrip.Items["License"].Visible = true;
                statusStrip.Items["License"].Text = txt;
                statusStrip.Items["ImgLic"].Image = imgList1.Images["key"];
                statusStrip.Items["ImgLic"].Visible = true;
            }
            else
            {
                statusStrip.Items["License"].Visible = false;
                statusStrip.Items["ImgLic"].Visible = false;
            }

        }

        #endregion

        #region --Updateing browser
        /// <summary>
        /// Resolves url against rootDirPrefix and loads it into the embedded browser. For example,
        /// with rootDirPrefix "C:\\Docs", "help/a.htm" becomes "C:\\Docs\\help\\a.htm". An empty
        /// url leaves the browser alone.
        /// </summary>
        private void UpdateBrowser(string url, string curUrl)
        {
            if (url != "")
            {
                url = url.Replace("/", "\\");
                string filePath = Path.Combine(rootDirPrefix, url);
                Uri u = new Uri(filePath);
                filePath = u.LocalPath;
                brw.Url = filePath;
                // The comparison with the previous page ignores case, because Windows paths are
                // case-insensitive.
                if (curUrl.ToUpper() != filePath.ToUpper())
                {
                    brw.Url = filePath;

                }

            }

        }

        /// <summary>
        /// Same resolution as the two-argument overload, without comparing to a previous page.
        /// </summary>
        private void UpdateBrowser(string url)
        {
            if (url != "")
            {
                url = url.Replace("/", "\\");
                string filePath = Path.Combine(rootDirPrefix, url);
                Uri u = new Uri(filePath);
                filePath = u.LocalPath;
                brw.Url = filePath;
            }

        }

        #endregion


        #region --- Status type names
        /// <summary>
        /// Maps a field type to its localised label, ignoring case. Unknown types are returned
        /// unchanged, and a null type throws at ToLower.
        /// </summary>
        private string GetResourceValueType(string type)
        {
            string val = type;
            switch (type.ToLower())
            {
                case "diagram":
                    val = Resources.statusTypeDiagram;
                    break;

                case "topic":
                    val = Resources.statusTypeTopic;
                    break;

                case "idea":
                    val = Resources.statusTypeIdea;
                    break;

                case "hyperlink":
                    val = Resources.statusHyperlink;
                    break;

                case "direction":
                    val = Resources.statusTypeDirection;
                    break;

                default:
                    break;
            }
            return val;
        }

        #endregion

        /// <summary>
        /// frmBrowser.Instance is used only after the open-forms scan has found a browser form.
        /// </summary>
        private void CloseIllustrationForms()
        {
            bool isOpen = false;

            foreach (Form fr in Application.OpenForms)
            {
                if (fr is frmBrowser)
                {
                    isOpen = true;
                    break;
                }
            }

            if (isOpen) frmBrowser.Instance.Close();

        }


        #region --- Start screen dialog
        /// <summary>
        /// Runs the start screen modally with the MRU list, template data and download settings.
        /// Its events fire during ShowDialog, so frmStart_ProjectClicked has already set startMode
        /// and the template state by the time the dialog returns. The recent-files ribbon menu is
        /// rebuilt afterwards because the dialog can clear the list.
        /// </summary>
        private void ShowStartScreen()
        {
            using (frmStart frm_start = new frmStart(fileHandler1.FileListMRU, maxFiles, currentTemplateFilters, helpUrl, downloadXml, templates, downloadFile, downloadAuto, templatesXML))
            {
                frm_start.lnkCheckUpdate.Click += CheckUpdate_Click;
                frm_start.ClearRecentFiles += frmStart_ClearRecentFiles;
                frm_start.FormClosed += frmStart_FormClosed;
                frm_start.ProjectClicked += frmStart_ProjectClicked;
                frm_start.HelpContextRequested += control_HelpContextRequested;

                if (File.Exists(Application.StartupPath + "\\Shell\\favicon.ico"))
                {
                    frm_start.Icon = new System.Drawing.Icon(Application.StartupPath + "\\Shell\\favicon.ico");
                }

                // For floating licenses the alert text's "#" placeholder is replaced with the
                // session timeout value.
                if (lic1.ServiceFloating)
                {
                    frm_start.lblAlert.Text = frm_start.lblAlert.Text.Replace("#", sessiontimeout.ToString());
                    frm_start.lblAlert.Visible = true;
                }

                frm_start.ShowDialog();
                // The user may change the MRU size in the dialog, so it is read back before the
                // form is disposed.
                maxFiles = frm_start.MaxFiles;
            }
            UpdateRibbonRecentMenu();
        }

        private void frmStart_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void CheckUpdate_Click(object sender, EventArgs e)
        {
            ShowUpdateForm();
        }

        #endregion

        #region --- Ribbon Contextual Groups
        /// <summary>
        /// Contextual tabs are updated only while panelPro is visible.
        /// </summary>
        private void UpdateRibbonGUIState()
        {
            // update ribbon tabgroup only if any of file is opened
            if (panelPro.Visible)
            {
                UpdateContextualTableTabGroup();
                UpdateContextualObjectsTabGroup();
            }
        }


        /// <summary>
        /// Hides the object tools tab. If that tab was active, HOME is activated so the ribbon is
        /// not left on a hidden tab.
        /// </summary>
        private void DisableContextualObjectsTabGroup()
        {
            // hide contextual object's tabgroup
            if (ribTabObjects.Visible)
            {
                ribTabObjects.Visible = false;
            }

            if (ribbon1.ActiveTab.Value == "CONTEXT_OBJECT_TOOLS")
            {
                ActivateRibbonTab("HOME");
            }
        }


        /// <summary>
        /// Shows the panel that matches the field type under the caret. A topic leaves the tab
        /// group as it is, a direction needs ribBtnObjRef to be enabled, and any other type hides
        /// the group.
        /// </summary>
        private void UpdateContextualObjectsTabGroup()
        {

            // update contextual objects tabgroup
            string fieldType = GetTextFieldType();
            switch (fieldType)
            {
                case "diagram":
                    UpdateDiagramPanel();
                    break;

                case "topic":
                    break;


                case "direction":
                    if (ribBtnObjRef.Enabled)
                    {
                        UpdateDirectionPanel();
                    }
                    else
                    {
                        DisableContextualObjectsTabGroup();
                    }

                    break;

                case "idea":
                    UpdateIdeaPanel();
                    break;

                default:
                    DisableContextualObjectsTabGroup();
                    break;
            }

        }


        #endregion

        #region --- Start screen events
        private void frmStart_ClearRecentFiles(object sender, EventArgs e)
        {
            fileHandler1.FileListMRU.Clear();
        }

        /// <summary>
        /// Records the chosen mode and file for CheckStartMode. The state must be reset before
        /// ResetObjects, which reads the fields that ResetCurrentState sets.
        /// </summary>
        private void frmStart_ProjectClicked(object sender, ProjectEventArgs e)
        {
            startMode = e.Mode;
            startFileName = e.FileName;
            ResetCurrentState(e);
            ResetObjects();


        }

        /// <summary>
        /// Loads every per-template setting for id from the templates XML into form fields.
        /// SetTargetTopicId runs first.
        /// </summary>
        private void ResetCurrentState(string id)
        {
            string wzpath = GetTemplatesSetting(id, "wizardpath");
            SetTargetTopicId();

            currentTemplateId = id;
            currentTemplate = rtfTemplates[currentTemplateId];
            currentTemplateDirections = Application.StartupPath + "\\Shell\\" + GetDirectionsById();
            currentTemplateFilter = GetFilterById();
            currentTemplateTabProduct = GetTemplatesSetting(id, "tabproduct");
            homePage = Path.GetFullPath(Path.Combine(rootDirPrefix, GetTemplatesSetting(id, "homeurl")));
            searchIndex = GetTemplatesSetting(id, "searchindexfolder");
            searchRootDir = GetTemplatesSetting(id, "searchrootfolder");
            // Root and exclude folders are "|"-separated lists. Exclude paths use forward slashes,
            // so "a\\b|c" becomes ["a/b", "c"].
            searchRootDirs = searchRootDir.Split('|');
            searchExcludeDir = GetTemplatesSetting(id, "searchexcludefolder");
            searchExcludeDir = searchExcludeDir.Replace("\\", "/");
            searchExcludeDirs = searchExcludeDir.Split('|');
            filePromptsPath = Application.StartupPath + "\\" + GetTemplatesSetting(id, "aipath");
            urlDiagram = GetTemplatesSetting(id, "urldiagram");
            urlDiagramFuncModeling = GetTemplatesSetting(id, "urldiagramfuncmodeling");
            urlIdea = GetTemplatesSetting(id, "urlIdea");
            submitTargetDgr = new KeyValuePair<string, string>(GetTargetTopicId(id, "dgrid"), "");
            submitTargetIdea = new KeyValuePair<string, string>(GetTargetTopicId(id, "ideaid"), "");
            submitTargetDir = new KeyValuePair<string, string>(GetTargetTopicId(id, "dirid"), "");
            wizardshow = (GetTemplatesSetting(id, "wizard") == "true") ? true : false;
            // Wizard fields are changed only when the template names a wizard path. Otherwise
            // wzconfig, wzcurindex, basicView and activeRibbonTab keep their previous values.
            if (wzpath != "")
            {
                wzconfig = Path.GetFullPath(Path.Combine(Application.StartupPath, wzpath));
                wzquestionnaire = GetWZConfigTitle(wzconfig);
                wzcurindex = 0;
                basicView = (GetTemplatesSetting(currentTemplateId, "wizardview", wzview) == "true") ? true : false;
                activeRibbonTab = GetTemplatesSetting(currentTemplateId, ("activeribbontab"), wzview);
            }
        }

        /// <summary>
        /// Does the same reset as the id overload, but takes the home URL, directions, filter, tab
        /// product and wizard flag and path from the start screen's event arguments. It does not
        /// call SetTargetTopicId.
        /// </summary>
        private void ResetCurrentState(ProjectEventArgs e)
        {
            homePage = Path.GetFullPath(Path.Combine(rootDirPrefix, e.HomeUrl));
            searchIndex = GetTemplatesSetting(e.Id, "searchindexfolder");
            searchRootDir = GetTemplatesSetting(e.Id, "searchrootfolder");
            searchRootDirs = searchRootDir.Split('|');
            searchExcludeDir = GetTemplatesSetting(e.Id, "searchexcludefolder");
            searchExcludeDir = searchExcludeDir.Replace("\\", "/");
            searchExcludeDirs = searchExcludeDir.Split('|');
            currentTemplate = rtfTemplates[e.Id];
            currentTemplateId = e.Id;
            currentTemplateDirections = Application.StartupPath + "\\Shell\\" + e.Directions;
            currentTemplateFilter = e.Filter;
            currentTemplateTabProduct = e.TabProduct;
            urlDiagram = GetTemplatesSetting(e.Id, "urldiagram");
            urlDiagramFuncModeling = GetTemplatesSetting(e.Id, "urldiagramfuncmodeling");
            urlIdea = GetTemplatesSetting(e.Id, "urlIdea");
            filePromptsPath = Application.StartupPath + "\\" + GetTemplatesSetting(e.Id, "aipath");
            submitTargetDgr = new KeyValuePair<string, string>(GetTargetTopicId(e.Id, "dgrid"), "");
            submitTargetIdea = new KeyValuePair<string, string>(GetTargetTopicId(e.Id, "ideaid"), "");
            submitTargetDir = new KeyValuePair<string, string>(GetTargetTopicId(e.Id, "dirid"), "");
            wizardshow = e.WizardShow;
            if (e.WizardPath != "")
            {
                wzconfig = Path.GetFullPath(Path.Combine(Application.StartupPath, e.WizardPath));
                wzquestionnaire = GetWZConfigTitle(wzconfig);
                wzcurindex = 0;
                basicView = (GetTemplatesSetting(currentTemplateId, "wizardview", wzview) == "true") ? true : false;
                activeRibbonTab = GetTemplatesSetting(currentTemplateId, ("activeribbontab"), wzview);
            }
        }

        /// <summary>
        /// Pushes the current template fields into the launcher, file handler and browser, rebuilds
        /// the toolbar from the template's settings XML, and relabels the ribbon tabs.
        /// </summary>
        private void ResetObjects()
        {
            launcher.DirectionsFile = currentTemplateDirections;
            fileHandler1.FilesFilter = currentTemplateFilter;
            brw.HomeUrl = homePage;
            CtreateToolbar(GetSettingsById());
            InitCustomRibbonPanel();
            ribTabProduct.Text = "";
            ribTabProduct.Text = GetTemplatesSetting(currentTemplateId, "tabproduct");
            ribTabObjects.Text = "";
            ribTabObjects.Text = GetTemplatesSetting(currentTemplateId, "tabproduct") + " " + Resources.ribTabObjects;
            InitWizard();
            // The wizard tab follows the template on every switch.
            InitBtnISQ();

            // Tab activation and the view mode are reset only when the wanted tab is not already
            // active.
            if (ribbon1.ActiveTab.Value != activeRibbonTab)
            {
                // set default active tab
                ActivateRibbonTab(activeRibbonTab);
                InitViewMode();
            }
        }


        #endregion

        private void frmStart_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {


        }

        /// <summary>
        /// Keeps the zoom label and track bar in step with the editor's zoom factor. trackBar1's
        /// range must include every zoom factor the editor can report.
        /// </summary>
        private void textControl1_Zoomed(object sender, System.EventArgs e)
        {
            // due to a bug in the zoom functionality while the screen resolution <-> DPI factor <-> used font, the zoom factor must be fixed
            ZoomFactorFix();


            if (GetActiveTextControl().ViewMode == ViewMode.WebLayout)
            {
                // In web layout, every zoom after the first nudges the editor width by one and
                // back. The first zoom only clears firstZoom.
                if (!firstZoom)
                {
                    GetActiveTextControl().Width = GetActiveTextControl().Width + 1;
                    GetActiveTextControl().Width = GetActiveTextControl().Width - 1;
                }
                else firstZoom = false;
            }

            lblZoom.Text = GetActiveTextControl().ZoomFactor.ToString() + "%";
            trackBar1.Value = GetActiveTextControl().ZoomFactor;

        }

        private void textControl1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Records whether Ctrl was held when the key was released, for other handlers to read.
            ctrlFlag = e.Control;

            if (GetActiveTextControl().ScrollBars == ScrollBars.None)
            {
                GetActiveTextControl().ScrollBars = ScrollBars.Both;
            }
        }

        private void textControl1_Changed(object sender, System.EventArgs e)
        {
            // Only the first change after a clean state calls setDocumentDirty, passing whether
            // undo is available.
            if (!fileHandler1.DocumentDirty)
            {
                fileHandler1.setDocumentDirty(true, textControl1.CanUndo);
            }
        }

        private void textControl1_InputPositionChanged(object sender, System.EventArgs e)
        {
            // Toolbar buttons are recomputed on caret moves only while text is selected. Paragraph
            // changes below always recompute them.
            if (GetActiveTextControl().Selection.Length > 0)
            {
                EnableToolbarButtons();
            }
        }

        private void textControl1_InputParagraphChanged(object sender, System.EventArgs e)
        {
            EnableToolbarButtons();
        }

        private void textControl1_MouseDown_1(object sender, MouseEventArgs e)
        {
        }

        private void textControl1_DragLeave(object sender, System.EventArgs e)
        {
            // Clears the drag state when the drag leaves the editor: no internal drop, and the
            // saved indent goes back to -1.
            internalDrop = false;
            dropCurrentLeftIndent = -1;
        }

        /// <summary>
        /// Reads the whole file as XML and returns true when some comment is exactly "Problem
        /// Formulator". Any read or parse error returns false, even if that comment had already
        /// been seen.
        /// </summary>
        private bool CheckPfFile(string fileName)
        {
            bool pformulator = false;

            try
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    while (reader.Read())
                    {

                        if (reader.NodeType == XmlNodeType.Comment)
                        {
                            if (reader.Value == "Problem Formulator")
                            {
                                pformulator = true;
                            }
                        }

                    }
                }
            }
            catch (System.Exception)
            {
                pformulator = false;
            }


            return pformulator;

        }

        /// <summary>
        /// Applies the indent saved at drag start to the text from dragPos up to the caret. For
        /// example, with dragPos 10 and the caret at 25, 15 characters are selected. The selection
        /// is then collapsed and the caret put back where it was.
        /// </summary>
        private void AdjustParagraphIndent()
        {
            int tp = GetActiveTextControl().InputPosition.TextPosition;
            GetActiveTextControl().Selection.Start = dragPos.TextPosition;
            GetActiveTextControl().Selection.Length = tp - dragPos.TextPosition;
            GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = dropCurrentLeftIndent;
            GetActiveTextControl().Selection.Length = 0;
            GetActiveTextControl().InputPosition = new InputPosition(tp);
        }


        /// <summary>
        /// Does the same as the parameterless overload, on the given control instead of the active
        /// one.
        /// </summary>
        private void AdjustParagraphIndent(TextControl tx)
        {
            int tp = tx.InputPosition.TextPosition;
            tx.Selection.Start = dragPos.TextPosition;
            tx.Selection.Length = tp - dragPos.TextPosition;
            tx.Selection.ParagraphFormat.LeftIndent = dropCurrentLeftIndent;
            tx.Selection.Length = 0;
            tx.InputPosition = new InputPosition(tp);
        }
    }
}
