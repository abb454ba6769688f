/*
 * Provides context help, the ribbon orb and file menus, and the wizard's question-topic editor for
 * the main form. Help topics are read from an XML string into the topics table, and F1 maps the
 * control under the cursor to a topic key whose page ShowHelp opens in the shared help window.
 * Topic editing selects the body between two heading paragraphs of textControl1, which the
 * toolStripTopics dropdown lists. That body is cleaned in textControl2 and edited in the wizard's
 * ISQTopic box, then SaveOneTopic writes it back and rebuilds the dropdown. CreateWizard and
 * CloseISQWizardEvents must subscribe and unsubscribe the same handler set.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Id.TRIZ.IspProject;
using Id.Core.HelpContext;

using TXTextControl;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Must run after LoadHelpConfig, because GetHelpHomeUrl reads the topics table. If
        /// helpContextPath is already absolute, Path.Combine returns it unchanged, so a second call
        /// leaves both paths as they are.
        /// </summary>
        private void InitHelp()
        {
            this.helpContextPath = Path.Combine(Application.StartupPath, helpContextPath);
            // With no topics loaded, GetHelpHomeUrl returns an empty string, so the home URL
            // becomes the help folder itself. File.Exists is then false for it, and ShowHelp shows
            // nothing.
            this.helpContexHomeUrl = Path.Combine(helpContextPath, this.GetHelpHomeUrl());
        }

        /// <summary>
        /// Recursively finds the deepest visible control containing pos, where pos is in the
        /// container's client coordinates. The first match in the Controls collection wins, and
        /// null means no child contains the point.
        /// </summary>
        Control FindControlAtPoint(Control container, Point pos)
        {
            Control child;
            foreach (Control c in container.Controls)
            {
                if ((c.Visible) && c.Bounds.Contains(pos))
                {
                    // Child bounds are relative to the parent, so the point is shifted into the
                    // child's frame: a child at (10,20) and a point (15,25) gives (5,5) for the
                    // next level.
                    child = FindControlAtPoint(c, new Point(pos.X - c.Left,
                                                      pos.Y - c.Top));
                    // No deeper match means c itself is the innermost control at the point.
                    if (child == null) return c;
                    else return child;
                }
            }
            return null;
        }
        /// <summary>
        /// Cursor.Position and a top-level form's Bounds are both in screen coordinates, so the
        /// cursor is tested against the form first and converted to client coordinates only for the
        /// search.
        /// </summary>
        Control FindControlAtCursor(Form form)
        {
            Point pos = Cursor.Position;
            if (form.Bounds.Contains(pos))
                return FindControlAtPoint(form, form.PointToClient(pos));
            return null;
        }

        /// <summary>
        /// Opens topicUrl, taken relative to the help folder, in the single help window, with the
        /// home page passed along. Nothing happens when the home page file is missing. topicId is
        /// not read here.
        /// </summary>
        private void ShowHelp(string topicId, string topicUrl)
        {
            string url = Path.Combine(this.helpContextPath, topicUrl);

            // Every path below needs the home page, so its absence disables help entirely.
            if (File.Exists(helpContexHomeUrl))
            {
                if (File.Exists(url))
                {
                    // The icon is built from a resource bitmap, and the native handle from
                    // GetHicon is passed to DestroyIcon once ShowForm returns.
                    using (Bitmap b = new Bitmap(Id.TRIZ.Shell.Properties.Resources.help))
                    {
                        IntPtr intPtr = b.GetHicon();
                        Icon icon = Icon.FromHandle(intPtr);
                        frmHelp.Instance.Icon = icon;
                        frmHelp.Instance.ShowForm(this.sizeBrowser, this.locationBrowser, this.helpContexHomeUrl, url, true, true);

                        DestroyIcon(intPtr);
                    }
                }
                else
                {
                    // The recursion ends: helpContexHomeUrl is already rooted, so Path.Combine
                    // returns it as is. The home file exists by this point, so the inner call
                    // reaches ShowForm.
                    this.ShowHelp("", this.helpContexHomeUrl);
                }
            }
        }

        /// <summary>
        /// Returns the URL of the topic keyed "root", or an empty string when no topics are loaded.
        /// </summary>
        string GetHelpHomeUrl()
        {
            string url = string.Empty;
            if (this.topics.Count > 0)
            {
                url = this.topics["root"].Url;
            }
            return url;
        }

        /// <summary>
        /// Fills the topics table from helpContextXml. Each child of a topics element contributes
        /// one entry, keyed by its name attribute. Name and url come from that child's first child
        /// element.
        /// </summary>
        private void LoadHelpConfig()
        {
            string idElement;
            HelpTopic topic;

            XmlDocument xmlDoc;

            xmlDoc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching any external DTD or entity.
            xmlDoc.XmlResolver = null;

            // An empty configuration string leaves the table untouched.
            if (this.helpContextXml.Length > 0)
            {
                try
                {
                    xmlDoc.LoadXml(helpContextXml);

                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName("topics");

                    foreach (XmlElement element in nodeList)
                    {
                        // The typed foreach casts each child to XmlElement. A non-element child
                        // such as a comment throws and lands in the catch below.
                        foreach (XmlElement xmlElement in element.ChildNodes)
                        {
                            idElement = xmlElement.GetAttribute("name");
                            XmlElement xmlName = (XmlElement)xmlElement.ChildNodes[0];

                            // Entries with no child element are skipped rather than added with
                            // blank values.
                            if (xmlName != null)
                            {
                                topic = new HelpTopic();
                                topic.Name = xmlName.GetAttribute("name");
                                topic.Url = xmlName.GetAttribute("url");
                                topics.Add(idElement, topic);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure discards every topic read so far, so help is all or nothing.
                    // With an empty table, F1 shows nothing.
                    topics.Clear();
                }
            }
        }
        /// <summary>
        /// F1 is always consumed (returns true), even when no topic matches the control under the
        /// cursor. All other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                Control c = FindControlAtCursor(this);
                // Stays empty when the cursor is over no control or over one whose name is not
                // listed. The help request is then skipped.
                string topic = "";

                if (c != null)
                {
                    // Each control name maps to a key in the topics table. Names are compared
                    // exactly, so renaming a control in the designer silently breaks its help.
                    if (c.Name == "textControl1")
                    {
                        topic = "process";
                    }

                    if (c.Name == "ribbon1")
                    {
                        topic = "ribbon";
                    }

                    if (c.Name == "webBrowser1")
                    {
                        topic = "suggestion";
                    }

                    if (c.Name == "zoomPlus1")
                    {
                        topic = "plus";
                    }
                    if (c.Name == "zoomMinus1")
                    {
                        topic = "minus";
                    }
                    if (c.Name == "trackBar1")
                    {
                        topic = "track";
                    }
                    if (c.Name == "lblZoom")
                    {
                        topic = "zoom";
                    }
                    if (c.Name == "statusStrip")
                    {
                        topic = "status";
                    }
                    if (c.Name == "textControlTopic")
                    {
                        topic = "question";
                    }
                    if (c.Name == "flowReviewButtons")
                    {
                        topic = "overview";
                    }
                }

                if (topic.Length > 0)
                {
                    // c is non-null here, since topic is only set inside the null check above.
                    control_HelpContextRequested(c,
                        new HelpContextEventArgs(topic, c.Name));
                }

                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Looks up the topic's URL and shows it. A null table, or any exception such as a missing
        /// key, falls back to the home page. A table that is present but empty shows nothing.
        /// </summary>
        private void control_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            // Show the help
            try
            {
                if (this.topics != null)
                {
                    if (this.topics.Count > 0)
                    {
                        this.ShowHelp(e.Topic, topics[e.Topic].Url);
                    }
                }
                else
                {
                    this.ShowHelp("", this.helpContexHomeUrl);
                }
            }
            catch (Exception)
            {
                this.ShowHelp("", this.helpContexHomeUrl);
            }
        }
        #region Buttons click handler block
        /// <summary>
        /// Help buttons and menu items here all open the home page rather than a specific topic.
        /// </summary>
        private void btnUserGuide_Click(object sender, EventArgs e)
        {
            this.ShowHelp("", this.helpContexHomeUrl);
        }
        /// <summary>
        /// Restores the button's transparent background when the pointer leaves it.
        /// </summary>
        private void btnUserGuide_MouseLeave(object sender, EventArgs e)
        {
            btnUserGuide.BackColor = System.Drawing.Color.Transparent;
        }
        #region Orb About
        private void ribOrbMenuAbout_Click(object sender, EventArgs e)
        {
            About();
        }
        #endregion

        #region Orb Open
        private void ribOrbMenuOpen_Click(object sender, EventArgs e)
        {
            FileOpen();
        }
        #endregion

        #region Orb Save
        private void ribOrbMenuSave_Click(object sender, EventArgs e)
        {
            FileSave();
        }
        #endregion

        #region Orb Save As
        private void ribOrbMenuSaveAs_Click(object sender, EventArgs e)
        {
            FileSaveAs();
        }
        #endregion

        #region Description Menu Print
        private void ribDescriptionMenuPrint_Click(object sender, EventArgs e)
        {
            Print();
        }
        #endregion

        #region Description Menu Page Setup
        private void ribDescriptionMenuPageSetup_Click(object sender, EventArgs e)
        {
            PageSetup.pageSetup_Click(sender, e, GetActiveTextControl(), this.fileHandler1);
        }
        #endregion

        #region Description Menu Print Preview
        private void ribDescriptionMenuPrintPreview_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }
        #endregion

        #region Orb Export Html
        private void ribExportHtml_Click(object sender, EventArgs e)
        {
            // HTML export always reads textControl1, while the RTF export below uses whichever
            // text control is active.
            SaveReport(this.textControl1, "ReportHTML", "ISQ");
        }
        #endregion

        #region Orb Export Rtf
        private void ribExportRtf_Click(object sender, EventArgs e)
        {
            // AddFooter returns the path of the prepared RTF. An empty path means there is nothing
            // to export, so the save is skipped.
            string path = AddFooter(GetActiveTextControl());
            
            if (path.Length > 0)
            {
                SaveReportFromRtf(path, "ReportRTF", "ISQ");
            }
        }
        #endregion

        #region New Menu Item Click
        /// <summary>
        /// Creates a new document from the template whose settings are stored in the clicked item's
        /// Tag. The Tag holds either a project element's XML or the second field of a templates
        /// entry.
        /// </summary>
        private void RibbonNewMenuDropDownItem_Click(object sender, EventArgs e)
        {
            // The current view mode is saved before FileNew can change the document.
            SaveViewMode();

            DialogResult result = DialogResult.None;
            RibbonDescriptionMenuItem menuItem = (RibbonDescriptionMenuItem)sender;
            string templateId = GetTemplateId(menuItem.Tag.ToString());
            // FileNew reports through result. Only Cancel aborts, so the template switch and the
            // new file below are skipped.
            FileNew(ref result);

            if (result != DialogResult.Cancel)
            {
                // Panels and objects are rebuilt only when the chosen template differs from the
                // current one. Picking the same template just starts a new file.
                if (templateId != this.currentTemplateId)
                {
                    InitBasicViewPanelsDockStyle(true);
                    ResetCurrentState(GetTemplateId(menuItem.Tag.ToString()));
                    ResetObjects();
                }

                // Uses currentTemplate, which ResetCurrentState may just have replaced, so this
                // must follow the reset.
                this.fileHandler1.FileNew(this.currentTemplate);
                InitWizartTopic();
            }
        }
        #endregion

        #region Description Menu File Item Click
        /// <summary>
        /// Handles a recent-file item. The file path is taken from the item's Description, and
        /// UpdateRibbonRecentMenu passes each MRU path as the second constructor argument.
        /// </summary>
        private void description_Click(object sender, EventArgs e)
        {
            SaveViewMode();

            RibbonDescriptionMenuItem menu = sender as RibbonDescriptionMenuItem;
            // SaveDialog returning false stops the open, leaving the current document and template
            // in place.
            if (SaveDialog())
            {
                // Filters are assigned before FileOpen so the handler uses those of the current
                // template.
                this.fileHandler1.FilesFilters = this.currentTemplateFilters;

                this.fileHandler1.FileOpen(menu.Description);
                ResetTamplate();
                InitWizartTopic();
            }
        }

        /// <summary>
        /// Jumps to the first topic only when the wizard is enabled, exists and the basic view is
        /// active.
        /// </summary>
        private void InitWizartTopic()
        {
            if (this.wizardshow)
            {
                if (this.wz != null)
                {
                    if (this.basicView)
                    {
                        TopicSelectFirst();
                    }
                }
            }
        }
        #endregion

        #region Orb menu Help
        private void ribOrbMenuHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp("", this.helpContexHomeUrl);
        }
        #endregion
        #endregion

        #region Actions
        /// <summary>
        /// Adds one New-menu item per child element of the root projects element in templatesXML.
        /// The item's Tag holds that element's full XML.
        /// </summary>
        void AddNewButtonItemsRibbon()
        {
            string name;

            XmlDocument xmlDoc;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            xmlDoc.LoadXml(templatesXML);

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/projects/*");

            foreach (XmlNode xmlElement in xmlNodeList)
            {
                name = xmlElement.Attributes["name"].Value;

                if (name != null)
                {
                    CreateItem(xmlElement.Attributes["name"].Value, xmlElement.OuterXml);
                }
            }
        }

        /// <summary>
        /// Builds one New-menu item showing txt, whose Tag holds settings, and wires it to
        /// RibbonNewMenuDropDownItem_Click.
        /// </summary>
        private void CreateItem(string txt, string settings)
        {
            RibbonDescriptionMenuItem menuItem = new RibbonDescriptionMenuItem();
            // For en-US every "[*]" in the resource text is replaced with brackets included. Other
            // languages replace each bare "*" instead.
            if (language == "en-US")
            {
                menuItem.Description = Id.TRIZ.Shell.Properties.Resources.ribOrbNewItem.Replace("[*]", txt);
            }
            else
            {
                menuItem.Description = Id.TRIZ.Shell.Properties.Resources.ribOrbNewItem.Replace("*", txt);
            }

            menuItem.Text = txt;
            menuItem.Tag = settings;
            this.ribOrbMenuNew.DropDownItems.Add(menuItem);

            menuItem.Click += new System.EventHandler(this.RibbonNewMenuDropDownItem_Click);
        }

        /// <summary>
        /// Each templates entry has the form "text|tag": "Basic|cfg" gives text "Basic" and Tag
        /// "cfg". Segments after a second '|' are ignored.
        /// </summary>
        void AddNewButtonItemsRibbonFromTemplates()
        {
            string[] templ;
            for (int i = 0; i < this.templates.Count; i++)
            {
                templ = templates[i].Split('|');

                RibbonDescriptionMenuItem menuItem = new RibbonDescriptionMenuItem();
                if (language == "en-US")
                {
                    menuItem.Description = Id.TRIZ.Shell.Properties.Resources.ribOrbNewItem.Replace("[*]", templ[0]);
                }
                else
                {
                    menuItem.Description = Id.TRIZ.Shell.Properties.Resources.ribOrbNewItem.Replace("*", templ[0]);
                }
                
                menuItem.Text = templ[0];

                menuItem.Text = templ[0];
                menuItem.Tag = templ[1];
                this.ribOrbMenuNew.DropDownItems.Add(menuItem);

                menuItem.Click += new System.EventHandler(this.RibbonNewMenuDropDownItem_Click);
            }
        }

        /// <summary>
        /// Rebuilds the Recent submenu from the file handler's MRU list, passing maxFiles to
        /// UpdateRecentMenu first.
        /// </summary>
        void UpdateRibbonRecentMenu()
        {
            this.fileHandler1.UpdateRecentMenu(this.maxFiles);
            // The old items are cleared so repeated calls do not stack duplicates.
            this.ribOrbMenuRecent.DropDownItems.Clear();
            RibbonDescriptionMenuItem menuItem;
            foreach (string val in this.fileHandler1.FileListMRU)
            {
                // Shows only the bare file name: a path ending in "plan.isq" displays as "plan",
                // while the full path travels with the item.
                menuItem = new RibbonDescriptionMenuItem(Path.GetFileNameWithoutExtension(val), val);
                menuItem.Click += new System.EventHandler(description_Click);
                ribOrbMenuRecent.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Applies localized resource strings to the orb button and the print and export menu
        /// descriptions.
        /// </summary>
        void InitRibbonOrbLocalizatin()
        {
            this.ribbon1.OrbText = Id.TRIZ.Shell.Properties.Resources.ribOrbButton;
            this.ribDescriptionMenuPrint.Description = Id.TRIZ.Shell.Properties.Resources.ribDescPrint;
            this.ribDescriptionMenuPageSetup.Description = Id.TRIZ.Shell.Properties.Resources.ribDescPrintPageSetup;
            this.ribDescriptionMenuPrintPreview.Description = Id.TRIZ.Shell.Properties.Resources.ribDescPrintPreview;
            this.ribExportHtml.Description = Id.TRIZ.Shell.Properties.Resources.ribDescExportHtml;
            this.ribExportRtf.Description = Id.TRIZ.Shell.Properties.Resources.ribDescExportRtf;
        }
        /// <summary>
        /// Empties tx and then loads rtf into the selection. Because the control is empty by then,
        /// the load replaces the whole content.
        /// </summary>
        void InitISQTopic(string rtf, TextControl tx)
        {
            tx.Text = string.Empty;
            tx.Clear();
            tx.Selection.Load(rtf, StringStreamType.RichTextFormat);
        }

        /// <summary>
        /// Same as the two-argument form, then applies the named formatting style to the selection.
        /// Any exception is swallowed, leaving tx in whatever state it reached.
        /// </summary>
        void InitISQTopic(string rtf, TextControl tx, string style)
        {
            try
            {
                tx.Text = string.Empty;
                tx.Clear();

                tx.Selection.Load(rtf, StringStreamType.RichTextFormat);
                tx.Selection.FormattingStyle = style;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets the wizard to topic 0, then selects and shows the dropdown entry the wizard
        /// reports for its current topic.
        /// </summary>
        void TopicSelectFirst()
        {
            this.toolStripTopics.SelectedIndex = 0;
            this.wz.CurIndex = 0;

            int index = wz.GetNavTopicsIndex();

            this.toolStripTopics.SelectedIndex = index;

            ShowISQTopic(index);
        }

        /// <summary>
        /// Saves the current topic, then advances with wrap-around: with 5 topics, index 4 goes
        /// back to 0. Nothing happens while CurIndex is negative.
        /// </summary>
        void TopicSelectNext()
        {
            if (this.wz.CurIndex >= 0)
            {
                SaveOneTopic();

                if (this.wz.CurIndex < this.wz.Topics.Count - 1)
                {
                    this.wz.CurIndex += 1;
                }
                else
                {
                    this.wz.CurIndex = 0;
                }
            }
        }

        /// <summary>
        /// Saves the current topic, then steps back with wrap-around: index 0 moves to Count - 1.
        /// Nothing happens when the wizard has no topics.
        /// </summary>
        void TopicSelectPrev()
        {
            if (this.wz.Topics.Count > 0)
            {
                SaveOneTopic();

                if (this.wz.CurIndex > 0)
                {
                    this.wz.CurIndex -= 1;
                }
                else
                {
                    this.wz.CurIndex = this.wz.Topics.Count - 1;
                }
            }
        }

        void TopicSelectLast()
        {
        }

        #region General TextControl navigation functions

        /// <summary>
        /// Selects in textControl1 the body of the topic chosen in the dropdown. Each dropdown item
        /// pairs a title with its heading Paragraph, and the body runs from the paragraph after the
        /// heading up to the next heading.
        /// </summary>
        void SelectISQTopic()
        {
            int id = this.toolStripTopics.SelectedIndex;

            // The Paragraphs collection is indexed from 1, as the Paragraphs[Count] lookup below
            // relies on, so Number + 1 is the paragraph right after the heading.
            Paragraph par = this.textControl1.Paragraphs[((KeyValuePair<string, Paragraph>)this.toolStripTopics.Items[id]).Value.Number + 1];
            int start = par.Start;

            int length;

            if (id < this.toolStripTopics.ComboBox.Items.Count - 1)
            {
                id++;
                length = ((KeyValuePair<string, Paragraph>)this.toolStripTopics.Items[id]).Value.Start;
            }
            else
            {
                // For the last topic the end is the start of the document's final paragraph, so
                // that paragraph is not selected.
                length = this.textControl1.Paragraphs[this.textControl1.Paragraphs.Count].Start;
            }

            // Paragraph.Start counts from 1 and Selection.Start from 0. A body starting at 101
            // with the next heading at 161 gives Start 100 and Length 60, ending just before the
            // heading.
            this.textControl1.Selection.Start = start - 1;
            this.textControl1.Selection.Length = length - start;
        }

        /// <summary>
        /// Same selection as the parameterless overload, but for the dropdown index parnum instead
        /// of the current dropdown choice.
        /// </summary>
        void SelectISQTopic(int parnum)
        {
            int id = parnum;
            Paragraph par = this.textControl1.Paragraphs[((KeyValuePair<string, Paragraph>)this.toolStripTopics.Items[id]).Value.Number + 1];
            int start = par.Start;

            int length;

            if (id < this.toolStripTopics.ComboBox.Items.Count - 1)
            {
                id++;
                length = ((KeyValuePair<string, Paragraph>)this.toolStripTopics.Items[id]).Value.Start;
            }
            else
            {
                length = this.textControl1.Paragraphs[this.textControl1.Paragraphs.Count].Start;
            }

            this.textControl1.Selection.Start = start - 1;
            this.textControl1.Selection.Length = length - start;
        }

        /// <summary>
        /// Copies textControl1's current selection into the wizard's ISQTopic box. The copy passes
        /// through textControl2, which resets the content, applies the Basic style and trims empty
        /// paragraphs. Returns false when nothing is selected or any step throws.
        /// </summary>
        bool LoadISQTopic()
        {
            bool LoadOK = false;

            string part = string.Empty;

            if (textControl1.Selection.Length > 0)
            {
                try
                {
                    this.wz.ISQTopic.HideSelection = true;
                    // The selected body is taken as RTF before textControl2 is reset, because part
                    // is reused as the load source.
                    this.textControl1.Selection.Save(out part, StringStreamType.RichTextFormat);

                    InitISQTopic(rtfTemplates["empty"], textControl2);

                    InitISQTopic(part, this.textControl2, "Basic");

                    // Trims from the last paragraph index, so empty paragraphs at the end of the
                    // copied body are removed.
                    RemoveEmptyParagraphsTrim(textControl2.Paragraphs, this.textControl2, this.textControl2.Paragraphs.Count - 1);

                    this.textControl2.Save(out part, StringStreamType.RichTextFormat);
                    // The cleaned RTF is kept in storagetopic, and the wizard box is loaded from
                    // this same text.
                    this.storagetopic = part;

                    InitISQTopic(rtfTemplates["empty"], wz.ISQTopic);
                    wz.ISQTopic.Load(part, StringStreamType.RichTextFormat);
                    this.wz.ISQTopic.HideSelection = false;

                    this.isqf.Cancel = true;
                    LoadOK = true;
                }
                catch (Exception)
                {
                    LoadOK = false;
                }
            }

            return LoadOK;
        }

        /// <summary>
        /// Resets both textControl2 and the wizard box to the empty template with the Basic style.
        /// HideSelection is set around the wizard box reset, as in LoadISQTopic.
        /// </summary>
        void ClearISQTopic()
        {
            InitISQTopic(rtfTemplates["empty"], this.textControl2, "Basic");
            this.wz.ISQTopic.HideSelection = true;
            InitISQTopic(rtfTemplates["empty"], this.wz.ISQTopic, "Basic");
            this.wz.ISQTopic.HideSelection = false;
        }

        /// <summary>
        /// Copies txfrom's selection into txto as RTF. txto is emptied first, even when there is no
        /// selection to copy, and the method then returns false.
        /// </summary>
        bool LoadISQTopic(TextControl txfrom, ref TextControl txto)
        {
            bool LoadOK = false;

            string topic = string.Empty;
            txto.Text = string.Empty;

            try
            {
                if (txfrom.Selection.Length > 0)
                {
                    txfrom.Selection.Save(out topic, StringStreamType.RichTextFormat);
                    txto.Load(topic, StringStreamType.RichTextFormat);

                    LoadOK = true;
                }
            }
            catch (Exception)
            {
                LoadOK = false;
            }

            return LoadOK;
        }

        /// <summary>
        /// Order matters: LoadISQTopic copies whatever textControl1 has selected, so the selection
        /// must be made first.
        /// </summary>
        void ShowISQTopic()
        {
            SelectISQTopic();
            LoadISQTopic();
        }

        void ShowISQTopic(int parnum)
        {
            SelectISQTopic(parnum);
            LoadISQTopic();
        }

        /// <summary>
        /// Writes the wizard box back into textControl1 at its current selection, after ensuring
        /// the box ends with the line breaks that separate the body from the next heading. Returns
        /// false if anything throws.
        /// </summary>
        bool InsertOneISQTopic()
        {
            string topic = string.Empty;
            bool ModifyDone = false;

            try
            {
                // Looks at the box's last paragraph, using the 1-based index of the Paragraphs
                // collection.
                Paragraph ipar = this.wz.ISQTopic.Paragraphs[this.wz.ISQTopic.Paragraphs.Count];
                if (ipar != null)
                {
                    if (ipar.Text == "")
                    {
                        // When the last paragraph is empty, the caret is placed at its start
                        // (0-based, hence Start - 1) with left-aligned input, so the breaks added
                        // below follow the text.
                        this.wz.ISQTopic.Selection.Length = 0;
                        this.wz.ISQTopic.Selection.Start = ipar.Start - 1;
                        this.wz.ISQTopic.InputFormat.LeftAligned = true;

                        if (this.wz.ISQTopic.Lines.Count == 1)
                        {
                            // A single line whose empty paragraph starts at 1 means the box is
                            // empty, so one extra line is inserted first.
                            if (ipar.Start == 1 && ipar.StartLine == 1)
                            {
                                InsertNewLine(1);
                            }
                        }
                    }
                }

                // Two line breaks end the topic body, so the next heading keeps its own paragraph. A box
                // that ends in an empty paragraph (an answer read back from the document) holds the first
                // of them already; a second would be added at each save.
                InsertNewLine(ipar != null && ipar.Text == "" ? 1 : 2, this.wz.ISQTopic);

                // The whole box is saved as RTF and loaded over textControl1's selection, putting
                // the edited body where the old one was.
                this.wz.ISQTopic.Save(out topic, StringStreamType.RichTextFormat);
                this.textControl1.Selection.Load(topic, StringStreamType.RichTextFormat);

                ModifyDone = true;
            }
            catch (Exception)
            {
                ModifyDone = false;
            }

            return ModifyDone;
        }

        /// <summary>
        /// Writes an edited topic back into the document when it is dirty. The old body selection
        /// is deleted, the new one inserted, and the navigator rebuilt and re-pointed at the same
        /// topic. Returns true only when all of this succeeds.
        /// </summary>
        bool SaveOneTopic()
        {
            bool ModifyDone = false;

            try
            {
                // A wizard ISQIndex of 99 skips saving entirely.
                if (wz.ISQIndex != 99)
                {
                    if (GetDirtyTopic())
                    {
                        // The dropdown index is read before the edit, because RefreshNavigatorList
                        // below replaces the items.
                        int id = toolStripTopics.SelectedIndex;
                        if (DeleteOneTopicSelection())
                        {
                            if (InsertOneISQTopic())
                            {
                                ModifyDone = true;
                                // Rebuilding the navigator list replaces the dropdown items,
                                // because paragraph positions shift after the edit. The previous
                                // index is then restored so the user stays on the same topic; the
                                // rebuild sets index 0 already, which raises no change.
                                RefreshNavigatorList();
                                // If id is 0, the rebuild already left index 0, so the assignment
                                // would raise nothing and the handler is called directly. Any
                                // other id, such as 3, raises it through the assignment.
                                if (this.toolStripTopics.SelectedIndex == id) toolStripTopics_SelectedIndexChanged(this, EventArgs.Empty);
                                else this.toolStripTopics.SelectedIndex = id;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                ModifyDone = false;
            }

            return ModifyDone;
        }

        #region Old navigation

        /// <summary>
        /// Replaces the wizard with a new one built from wzconfig and subscribes this form's
        /// handlers to it. Returns false when the file is missing or anything throws.
        /// </summary>
        bool CreateWizard()
        {
            bool CreateOk = false;

            try
            {
                if (File.Exists(this.wzconfig))
                {
                    // The old wizard's handlers are removed first, so it cannot keep calling into
                    // this form alongside the new one.
                    if (this.wz != null)
                    {
                        CloseISQWizardEvents();
                    }

                    this.wz = new ISQwizard(this, this.wzconfig);

                    if (this.wz != null)
                    {
                        // Every subscription here has a matching removal in CloseISQWizardEvents.
                        // Adding a handler in one place means adding it in the other.
                        this.wz.ISQWizardDropdownTopicSelected += new ISQWizardEvenHandler(this.wz_ISQWizardDropdownTopicSelected);
                        this.wz.ISQWizardClosed += new EventHandler(wz_ISQWizardClosed);
                        this.wz.ISQWizardTopicSelected += new ISQWizardEvenHandler(wz_ISQWizardTopicSelected);
                        this.wz.ISQWizardBeforeTopicSelected += new EventHandler(wz_ISQWizardBeforeTopicSelected);

                        this.wz.ButtonNext.Click += new EventHandler(buttonNext_Click);
                        this.wz.ButtonBack.Click += new EventHandler(buttonBack_Click);

                        this.wz.ButtonReview.Click += new EventHandler(buttonReview_Click);
                        this.wz.LinkReview.Click += new EventHandler(buttonReview_Click);

                        this.wz.ButtonIdea.Click += new EventHandler(buttonIdea_Click);
                        this.wz.ButtonIdea.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                        this.wz.LinkIdea.Click += new EventHandler(buttonIdea_Click);

                        this.wz.LinkPF.Click += new EventHandler(buttonPF_Click);
                        this.wz.ButtonPF.Click += new EventHandler(buttonPF_Click);
                        this.wz.LinkPFOpen.Click += LinkPFOpen_Click;
                        this.wz.ButtonPF.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                        this.wz.ButtonListPF.MouseDown += new MouseEventHandler(ButtonListPF_MouseDown);
                        this.wz.ButtonListPF.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);


                        this.wz.LinkAI.Click += new EventHandler(buttonAI_Click);
                        this.wz.ButtonAI.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                        this.wz.ButtonAI.Click += new EventHandler(buttonAI_Click);

                        this.wz.ButtonHelp.Click += new EventHandler(buttonHelp_Click);
                        this.wz.ButtonHelp.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                        this.wz.LinkHelp.Click += new EventHandler(buttonHelp_Click);

                        this.wz.ISQTopic.KeyDown += new KeyEventHandler(this.ISQTopic_KeyDown);
                        this.wz.ISQWizardTopicHyperLinkInfoClicked += new ISQWizardEvenHandler(wz_ISQWizardTopicHyperLinkInfoClicked);
                        this.wz.ISQWizardCaseStudeChanged += new ISQWizardEvenHandler(wz_ISQWizardCaseStudeChanged);

                        this.wz.ISQWizardShowReview += new ISQWizardEvenHandler(wz_ISQWizardShowReview);

                        this.wz.ButtonReview.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                        this.wz.LinkReview.MouseMove += new MouseEventHandler(WizardPanelMenuItem_MouseMove);

                        CreateOk = true;
                    }
                }
            }
            catch (Exception)
            {
                CreateOk = false;
            }

            return CreateOk;
        }

        /// <summary>
        /// Saves the topic being left, makes sure the basic panel is showing instead of the review
        /// panel, then moves to the chosen topic.
        /// </summary>
        private void wz_ISQWizardDropdownTopicSelected(object sender, ISQWizardEventArgs e)
        {
            this.SaveOneTopic();
            
            if (!this.panelBasic.Visible)
            {
                this.panelBasic.Visible = true;
                this.panelReview.Visible = false;
            }
            this.toolStripTopics.SelectedIndex = e.Index;
            if (this.wz != null)
            {
                this.wzcurindex = this.wz.CurIndex;
                if (this.pbar != null)
                {
                    // The bar counts from 1 while CurIndex counts from 0, so topic index 2 shows
                    // as 3.
                    this.pbar.Value = this.wzcurindex + 1;
                }

                // The topic's page is taken relative to rootDirPrefix.
                frmBrowser.Instance.Navigate(System.IO.Path.Combine(this.rootDirPrefix, e.Url), true);
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the wizard's review request, with its topic index, to ShowReviewStatus.
        /// </summary>
        void wz_ISQWizardShowReview(object sender, ISQWizardEventArgs e)
        {
            ShowReviewStatus(e.Index);
        }

        /// <summary>
        /// Shows the selected case-study page, resolved against rootDirPrefix.
        /// </summary>
        private void wz_ISQWizardCaseStudeChanged(object sender, ISQWizardEventArgs e)
        {
            frmBrowser.Instance.Navigate(System.IO.Path.Combine(this.rootDirPrefix, e.Url), true);
        }

        /// <summary>
        /// Loads the wizard configuration and accepts it only if its ID matches productId, ignoring
        /// case and surrounding spaces (" abc " matches "ABC").
        /// </summary>
        private bool LoadWizardConfig()
        {
            bool LoadOK = false;

            try
            {
                if (this.wz != null)
                {
                    if (this.wz.LoadConfig(this.wzconfig))
                    {
                        if (this.wz.ID.ToUpper().Trim() == this.productId.ToUpper().Trim())
                        {
                            // Before the main form is shown, the config may load, but no controls
                            // are built and the method returns false.
                            if (this.mainFormShown)
                            {
                                this.wz.UpdateWizardControls(0);
                                // The old progress bar is removed before a new one is created in
                                // the same panel. Its maximum is the topic count and its value is
                                // the 1-based current topic.
                                this.pBarISQ.Controls.Clear();
                                this.pbar = new ISQbar(this.pBarISQ);
                                this.pbar.Max = this.wz.Topics.Count;
                                this.pbar.Value = this.wz.CurIndex + 1;
                                InitTextControl();
                                
                                LoadOK = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                LoadOK = false;
            }

            return LoadOK;
        }

        /// <summary>
        /// Reuses the ribbon buttons' tooltips where possible so the wizard's formatting buttons
        /// show the same text. Failures are ignored.
        /// </summary>
        void InitToolTipISQTextFormattingButtons()
        {
            try
            {
                toolTip1.SetToolTip(this.btnISQBold, Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleBold);
                toolTip1.SetToolTip(this.btnISQBullet, this.ribBtnBulletList.ToolTip);
                toolTip1.SetToolTip(this.btnISQCenter, this.ribParCenter.ToolTip);
                toolTip1.SetToolTip(this.btnISQItalic, Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleItalic);
                toolTip1.SetToolTip(this.btnISQUnderline, Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleUnderline);
                toolTip1.SetToolTip(this.btnISQIndent, this.ribBtnIndentRight.ToolTip);
                toolTip1.SetToolTip(this.btnISQUndo, this.ribBtnQuickUndo.ToolTip);
                toolTip1.SetToolTip(this.btnISQRedo, this.ribBtnQuickRedo.ToolTip);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Assigns fixed English tooltips to the wizard side-panel buttons and links, with each
        /// button and link pair sharing one text.
        /// </summary>
        void InitToolTipISQMenuItems()
        {
            toolTip1.SetToolTip(this.btnIdea, "Open Idea List");
            toolTip1.SetToolTip(this.lnkIdea, "Open Idea List");
            toolTip1.SetToolTip(this.btnHelp, "Get Help (F1)");
            toolTip1.SetToolTip(this.lnkHelp, "Get Help (F1)");
            toolTip1.SetToolTip(this.btnISQReview, "Open Review SAQ Status");
            toolTip1.SetToolTip(this.linkReview, "Open Review SAQ Status");
            toolTip1.SetToolTip(this.btnPF, "New Diagram");
            toolTip1.SetToolTip(this.lnkPF, "New Diagram");
            toolTip1.SetToolTip(this.lnkPFOpen, "Open Diagram");
            toolTip1.SetToolTip(this.btnListPF, "Diagram List");
            toolTip1.SetToolTip(this.btnAI, "Open AI Chat");
            toolTip1.SetToolTip(this.lnkAI, "Open AI Chat");
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal when target and
        /// method match. The wizard then unhooks its own control events.
        /// </summary>
        void CloseISQWizardEvents()
        {
            if (this.wz != null)
            {
                this.wz.ISQWizardDropdownTopicSelected -= new ISQWizardEvenHandler(this.wz_ISQWizardDropdownTopicSelected);
                this.wz.ISQWizardClosed -= new EventHandler(wz_ISQWizardClosed);
                this.wz.ISQWizardTopicSelected -= new ISQWizardEvenHandler(wz_ISQWizardTopicSelected);
                this.wz.ISQWizardBeforeTopicSelected -= new EventHandler(wz_ISQWizardBeforeTopicSelected);

                this.wz.ButtonNext.Click -= new EventHandler(buttonNext_Click);
                this.wz.ButtonBack.Click -= new EventHandler(buttonBack_Click);

                this.wz.ButtonReview.Click -= new EventHandler(buttonReview_Click);
                this.wz.LinkReview.Click -= new EventHandler(buttonReview_Click);

                this.wz.ButtonIdea.Click -= new EventHandler(buttonIdea_Click);
                this.wz.ButtonIdea.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                this.wz.LinkIdea.Click -= new EventHandler(buttonIdea_Click);

                this.wz.LinkPF.Click -= new EventHandler(buttonPF_Click);
                this.wz.ButtonPF.Click -= new EventHandler(buttonPF_Click);
                this.wz.LinkPFOpen.Click -= LinkPFOpen_Click;
                this.wz.ButtonPF.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                this.wz.ButtonListPF.MouseDown -= new MouseEventHandler(ButtonListPF_MouseDown);
                this.wz.ButtonListPF.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);

                this.wz.LinkAI.Click -= new EventHandler(buttonAI_Click);
                this.wz.ButtonAI.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                this.wz.ButtonAI.Click -= new EventHandler(buttonAI_Click);

                this.wz.ButtonHelp.Click -= new EventHandler(buttonHelp_Click);
                this.wz.ButtonHelp.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                this.wz.LinkHelp.Click -= new EventHandler(buttonHelp_Click);

                this.wz.ISQTopic.KeyDown -= new KeyEventHandler(this.ISQTopic_KeyDown);
                this.wz.ISQWizardTopicHyperLinkInfoClicked -= new ISQWizardEvenHandler(wz_ISQWizardTopicHyperLinkInfoClicked);
                this.wz.ISQWizardCaseStudeChanged -= new ISQWizardEvenHandler(wz_ISQWizardCaseStudeChanged);
                this.wz.ISQWizardShowReview -= new ISQWizardEvenHandler(wz_ISQWizardShowReview);

                this.wz.ButtonReview.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);
                this.wz.LinkReview.MouseMove -= new MouseEventHandler(WizardPanelMenuItem_MouseMove);


                this.wz.CloseWizardControlsEvents();
            }
        }

        /// <summary>
        /// Leaves the wizard view. The current topic is saved only when the basic panel is visible.
        /// The shell view, ribbon state, maximize button and text control are then restored, with
        /// any selection in textControl1 collapsed first.
        /// </summary>
        void CloseISQWizard()
        {
            if (this.panelBasic.Visible)
            {
                this.SaveOneTopic();
                this.wz.CloseWizardControlsEvents();
            }
            this.basicView = ViewPanelShell();
            this.ribbon1.Minimized = this.ribbonMinimize;
            this.MaximizeBox = true;
            if (this.textControl1.Selection.Length > 0)
            {
                this.textControl1.Selection.Length = 0;
            }
            InitTextControl();
        }

        /// <summary>
        /// Tears the wizard down in order: save and leave its view, clear both editors, unhook
        /// events, then drop the reference. It also switches away from the WIZARD ribbon tab if
        /// that tab was active.
        /// </summary>
        void CloseWizard()
        {
            if (this.wz != null)
            {
                CloseISQWizard();

                ClearISQTopic();

                CloseISQWizardEvents();

                this.wz = null;

                if (this.activeRibbonTab == "WIZARD")
                {
                    this.activeRibbonTab = "HOME";
                    this.ActivateRibbonTab(this.activeRibbonTab);
                }
            }
        }

        /// <summary>
        /// Clears the topic editors only while a wizard exists.
        /// </summary>
        void IntTopicsWizard()
        {
            if (this.wz != null)
            {
                ClearISQTopic();
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
