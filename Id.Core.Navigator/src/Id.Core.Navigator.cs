/*
 * Keeps a TextControl editor and a navigator window in step over the document's topic headings. A
 * topic heading is a paragraph whose style name contains "Heading" and which starts with a
 * non-editable "topic" text field that has an owner. These headings can be gathered three ways:
 * into a flat list, into a dictionary keyed by topic id, or into an XML tree nested by heading
 * level that frmNavigator loads. Editor events move the selection in the navigator tree. Tree
 * clicks move the editor to the heading, and Navigate raises NavigatorHeadingSelected for the
 * nearest topic heading at or before the caret. CheckTextField sets parUrl as a side effect, and
 * the event arguments read it, so every lookup must run CheckTextField before raising the event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using TXTextControl;
using System.Xml;
using Id.Core.BaseTextField;
using Id.Core.HelpContext;

namespace Id.Core.Navigator
{
    #region Events

    /// <summary>delegate NavigatorEvenHandler</summary>
    /// <param name="sender">The object that raised this event.</param>
    /// <param name="e">The NavigatorHandlerEventArgs</param>
    public delegate void NavigatorEvenHandler(object sender, NavigatorHandlerEventArgs e);

    #endregion

    /// <summary>
    /// Navigator Core
    /// </summary>
    public class Navigator : IDisposable
    {
        #region Fields

        /// <summary>
        /// Matched as a substring of the style name, so any style containing "Heading" counts.
        /// GetLevel expects the name to end in a one- or two-digit level.
        /// </summary>
        private const string HEADING = "Heading";
        /// <summary>
        /// Paragraph count last recorded by the constructor, FillHeadings, FillHeadingsEx or
        /// textControl_Changed. A change in the live count is what triggers a tree rebuild.
        /// </summary>
        private int paragraphsCount;
        private TextControl textControl;

        /// <summary>
        /// Flat list of topic heading paragraphs in document order. FillHeadings only appends, so
        /// callers clear it first.
        /// </summary>
        private List<Paragraph> headings;
        /// <summary>
        /// Topic field id mapped to the first heading paragraph carrying that id.
        /// </summary>
        Dictionary<string, Paragraph> headingsex;
        /// <summary>
        /// Heading tree: a "Project" root with nested "topic" elements whose "num" attribute holds
        /// the paragraph number, which parent lookup uses.
        /// </summary>
        private XmlDocument xml;

        /// <summary>
        /// Tree view of the current navigator window. Each new window gets its own handlers
        /// attached.
        /// </summary>
        private TreeView navTreeView;
        private XmlElement root;

        /// <summary>
        /// Current navigator window, or null when none is open. FormClosed resets it to null, and
        /// the Visible property reads only this reference.
        /// </summary>
        private frmNavigator fNav;
        /// <summary>
        /// The four settings below are passed to every new frmNavigator and copied back from it in
        /// fNav_FormClosing, so they carry over from one window to the next.
        /// </summary>
        private bool showNavigatePanel;
        private bool showNavigateLines;
        private bool collapseTopics;
        private string selMode;

        /// <summary>
        /// True only when ShowNavigator(xml, owner) opens a window while none exists. In that case
        /// the window is centred on screen instead of placed at the old position.
        /// </summary>
        private bool firstShow;

        /// <summary>
        /// url attribute of the topic field last matched by CheckTextField. It is reset to empty on
        /// every CheckTextField call and passed in the NavigatorHeadingSelected arguments.
        /// </summary>
        private string parUrl = String.Empty;
        /// <summary>
        /// Holds "treeView" only while Navigation calls Navigate, so the raised event tells
        /// tree-driven moves apart. It is empty at all other times.
        /// </summary>
        private string source = String.Empty;

        #endregion

        #region Events

        /// <summary>
        /// Event NavigatorHeadingSelected
        /// </summary>
        public event NavigatorEvenHandler NavigatorHeadingSelected;

        /// <summary>
        /// Event NavigatorNumberParagraphsChanged
        /// </summary>
        public event EventHandler NavigatorNumberParagraphsChanged;

        /// <summary>
        /// Event NavigatorTopicChanged
        /// </summary>
        public event EventHandler NavigatorTopicChanged;

        /// <summary>
        /// Event - triggered when the user requests help (by pressing "F1" for instance)
        /// </summary>
        public event HelpContextHandler HelpContextRequested;

        #endregion

        #region Constructor

        /// <summary>
        /// Navigator Constructor, using TextControl Windows Forms
        /// </summary>
        /// <param name="textControl">TextControl Windows Forms</param>
        public Navigator(TextControl textControl)
        {
            // Records the starting paragraph count, hooks the editor events that Dispose later
            // removes, and creates an empty XML document so HeadingsXML is valid before any
            // refresh.
            firstShow = false;

            paragraphsCount = textControl.Paragraphs.Count;
            this.textControl = textControl;

            headings = new List<Paragraph>();
            headingsex = new Dictionary<string, Paragraph>();

            this.textControl.MouseUp += new MouseEventHandler(textControl_MouseUp);
            this.textControl.KeyDown += new KeyEventHandler(textControl_KeyDown);
            this.textControl.KeyPress += new KeyPressEventHandler(textControl_KeyPress);
            this.textControl.KeyUp += new KeyEventHandler(textControl_KeyUp);

            this.textControl.ImageClicked += new ImageEventHandler(textControl_ImageClicked);
            this.textControl.Changed += new EventHandler(textControl_Changed);

            CreateXML();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only for a paragraph whose text is exactly a line break, i.e. an empty
        /// line. The key handlers use it to swallow Delete or Backspace there, and a null paragraph
        /// yields false.
        /// </summary>
        private bool BlockDeleting(Paragraph p)
        {
            bool block = false;
            if (p != null)
            {
                if (p.Text == "\r\n")
                {
                    block = true;
                }
            }
            return block;
        }

        /// <summary>Scroll TextControl Document to the selected paragraph number</summary>
        /// <param name="number">paragraph number</param>
        public void ScrollToParagraph(int number)
        {
            try
            {
                // Puts the caret at the start of the given paragraph, then scrolls so that line's
                // Y position is at the top with no horizontal offset.
                Point scrollLocation = new Point();
                this.textControl.Selection.Start = this.textControl.Paragraphs[number].Start;
                scrollLocation.X = 0;
                scrollLocation.Y = this.textControl.InputPosition.Location.Y;
                this.textControl.ScrollLocation = scrollLocation;

                // Focus must come first because SendKeys targets the focused control. The Down
                // then Up keystrokes move the caret away and back.
                this.textControl.Focus();
                SendKeys.Send("{DOWN}");
                SendKeys.Send("{UP}");
            }
            catch (Exception ex)
            {
                // A temporary TopMost form owns the message box so the error shows above other
                // windows. After the message, the heading list is rebuilt from the current
                // document.
                Form f = new Form();
                f.TopMost = true;
                MessageBox.Show(f, ex.Message);
                f.Dispose();
                RefreshHeadingList();
            }
        }

        /// <summary>Refresh List of headings</summary>
        public void RefreshHeadingList()
        {
            // Both collections are cleared first because the fill methods only add. Only the list
            // and dictionary are refreshed here; the XML tree is left as it is.
            headings.Clear();
            FillHeadings(false);
            
            headingsex.Clear();
            FillHeadingsEx(false);
        }

        /// <summary>refresh headings are store in a treeview</summary>
        public void RefreshHeadingTree()
        {
            // A new XmlDocument must come first, since FillHeadings(true) appends to the existing
            // root and would duplicate every topic. The flat list and dictionary are not touched.
            CreateXML();
            FillHeadings(true);
        }
        
        /// <summary>remove topic called by user in navigator</summary>
        public void RemoveTopic()
        {
            // Acts on the text field at the current input position. Only a non-deletable field
            // whose type is "topic" is offered for removal, after a Yes/No confirmation.
            TextField tf = textControl.TextFields.GetItem();

            if (tf != null)
            {
                if (!tf.Deleteable)
                {
                    BaseTextField.BaseTextField baseTextField = new BaseTextField.BaseTextField();
                    if (baseTextField.GetTextFieldType(tf) == "topic")
                    {
                        Form f = new Form();
                        f.TopMost = true;
                        DialogResult result = MessageBox.Show(f,
                            Id.Core.Navigator.Properties.Resources.topicMsgDelete,
                            Id.Core.Navigator.Properties.Resources.topicMsgCaptionDelete + tf.Text,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                        f.Dispose();
                        if (result == DialogResult.Yes)
                        {
                            // After the field is removed, listeners are told first. Then, if the
                            // caret paragraph has a heading style, that paragraph plus one more
                            // character (its break) is selected and cleared, and Navigate re-syncs
                            // to the nearest remaining topic heading.
                            textControl.TextFields.Remove(tf);
                            OnNavigatorTopicChanged();

                            Paragraph cpar = textControl.Paragraphs.GetItem(textControl.InputPosition.TextPosition);
                            if (cpar.FormattingStyle.Contains(HEADING))
                            {
                                if (GetLevel(cpar.FormattingStyle.Trim()) >= 0)
                                {
                                    cpar.Select();
                                    textControl.Selection.Length += 1;
                                    textControl.Clear();
                                    Navigate();
                                }
                            } // endif style heading
                        }
                    }
                }
            }
        }

        /// <summary>create a topic( textfiel) and alert owner</summary>
        public void CreateTopic()
        {
            // Inserts nothing itself. It only notifies listeners and re-syncs the navigator to the
            // heading at or before the caret.
            OnNavigatorTopicChanged();
            Navigate();
        }

        /// <summary>
        /// Same steps as CreateTopic: raise NavigatorTopicChanged, then Navigate.
        /// </summary>
        public void Refresh()
        {
            OnNavigatorTopicChanged();
            Navigate();
        }

        /// <summary>call a form to edit topic ( textfield) </summary>
        public void UpdateTopic(string mode)
        {
            // Edits the topic field at the input position. The new text is read from the modal
            // frmTopic before the using block disposes it.
            TextField tf = textControl.TextFields.GetItem();

            if (tf != null)
            {
                string oldTopic = tf.Text;
                string newTopic = "";
                using (frmTopic ft = new frmTopic(textControl, tf.Text, mode))
                {
                    ft.HelpContextRequested += new HelpContextHandler(f_HelpContextRequested);
                    ft.TopMost = true;
                    ft.BringToFront();
                    ft.ShowDialog();
                    newTopic = ft.TopicText;
                }

                if (newTopic != oldTopic)
                {
                    Form f = new Form();
                    f.TopMost = true;
                    // The caption still shows the old text, because tf.Text changes only after the
                    // user confirms.
                    DialogResult result = MessageBox.Show(f,
                        Id.Core.Navigator.Properties.Resources.topicMsgUpdate,
                        Id.Core.Navigator.Properties.Resources.topicMsgCaptionUpdate + tf.Text,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    f.Dispose();
                    if (result == DialogResult.Yes)
                    {
                        // The field is made editable just long enough to set the text and then
                        // locked again, since CheckTextField only accepts non-editable fields as
                        // topics.
                        tf.Editable = true;
                        tf.Text = newTopic;
                        tf.Editable = false;

                        // Selects the new topic text, starting at the input position and spanning
                        // the length of the new text.
                        textControl.Selection.Length = 0;
                        textControl.Select(textControl.InputPosition.TextPosition, newTopic.Length);

                        OnNavigatorTopicChanged();
                        Navigate();
                    }
                }
            } // endif tf !=null
        }

        /// <summary>Show Navigator</summary>
        /// <param name="xml">XML headings of textControl</param>
        public void ShowNavigator(string xml)
        {
            // Creates and shows a window only when none is open. If one is open, the call does
            // nothing, and the given XML is not loaded.
            if (fNav == null)
            {
                fNav = new frmNavigator(showNavigatePanel, showNavigateLines, collapseTopics, selMode);
                fNav.LoadTreeView(xml);
                navTreeView = fNav.TopicsTreeView;
                navTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(navTreeView_NodeMouseClick);
                navTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(navTreeView_NodeMouseDoubleClick);
                fNav.Load += new EventHandler(fNav_Load);
                fNav.HelpContextRequested += new HelpContextHandler(f_HelpContextRequested);
                fNav.FormClosing += new FormClosingEventHandler(fNav_FormClosing);
                fNav.FormClosed += new FormClosedEventHandler(fNav_FormClosed);
                fNav.NavigatorButtonClicked += new NavigatorButtonsEvenHandler(fNav_NavigatorButtonClicked);
                fNav.Show();
            }
        }

        /// <summary>Show Navigator</summary>
        /// <param name="xml">XML headings of textControl</param>
        /// <param name="owner">ownerWindow</param>
        public void ShowNavigator(string xml, IWin32Window owner)
        {
            // The selection start is saved here and restored at the end, after the window is shown
            // and the tree node is synced.
            int tstart = textControl.Selection.Start;
            int left = 0;
            int top = 0;
            // An open window's position is kept and the window closed. Closing runs FormClosing,
            // which writes its settings back into the fields used to build the replacement window.
            if (fNav != null)
            {
                firstShow = false; // permits open in memory last position
                left = fNav.Left;
                top = fNav.Top;
                fNav.Close();
            }
            else
            {
                firstShow = true;
            }

            // A new window is always created here, so calling this overload again rebuilds the
            // window with the given XML.
            fNav = new frmNavigator(showNavigatePanel, showNavigateLines, collapseTopics, selMode);
            if (firstShow)
                fNav.StartPosition = FormStartPosition.CenterScreen;
            else
            {
                fNav.Left = left;
                fNav.Top = top;
            }
            fNav.LoadTreeView(xml);
            navTreeView = fNav.TopicsTreeView;
            navTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(navTreeView_NodeMouseClick);
            navTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(navTreeView_NodeMouseDoubleClick);
            navTreeView.AfterSelect += new TreeViewEventHandler(navTreeView_AfterSelect);
            fNav.Load += new EventHandler(fNav_Load);
            fNav.HelpContextRequested += new HelpContextHandler(f_HelpContextRequested);
            fNav.FormClosing += new FormClosingEventHandler(fNav_FormClosing);
            fNav.FormClosed += new FormClosedEventHandler(fNav_FormClosed);
            fNav.NavigatorButtonClicked += new NavigatorButtonsEvenHandler(fNav_NavigatorButtonClicked);

            // Once the window is visible, SelectNavigatorNode can highlight the node for the topic
            // at the caret.
            fNav.Show(owner); // known child Form
            SelectNavigatorNode();
            textControl.Selection.Start = tstart;
        }

        /// <summary>
        /// Passes help requests from frmTopic or frmNavigator on to this class's subscribers, with
        /// this object as sender and the topic and name copied into new arguments.
        /// </summary>
        private void f_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, new HelpContextEventArgs(e.Topic, e.Name));
            }
        }

        /// <summary>Call Navigate Topic</summary>
        public void NavigateTopic()
        {
            // Public entry to Navigate: selects the tree node for the topic heading at or before
            // the caret and raises NavigatorHeadingSelected.
            Navigate();
        }

        #endregion

        #region Dispose

        /// <summary>Dispose</summary>
        public void Dispose()
        {
            // GC.SuppressFinalize has no effect on behaviour, since the class defines no
            // finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set after the first Dispose(bool) call, so later calls do nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>Dispose</summary>
        /// <param name="clean">bool, clean resources.</param>
        protected virtual void Dispose(bool clean)
        {
            if (!this.disposed)
            {
                if (clean)
                {
                    // Disposes the window and clears the reference so a later ShowNavigator builds
                    // a new one. The editor may outlive the navigator, so its handlers are taken off.
                    if (fNav != null)
                    {
                        fNav.Dispose();
                        fNav = null; // create a new one
                    }

                    // Removal works with new delegate instances because delegates compare equal
                    // when target and method match.
                    this.textControl.MouseUp -= new MouseEventHandler(textControl_MouseUp);
                    this.textControl.KeyDown -= new KeyEventHandler(textControl_KeyDown);
                    this.textControl.KeyPress -= new KeyPressEventHandler(textControl_KeyPress);
                    this.textControl.KeyUp -= new KeyEventHandler(textControl_KeyUp);
                    this.textControl.ImageClicked -= new ImageEventHandler(textControl_ImageClicked);
                    this.textControl.Changed -= new EventHandler(textControl_Changed);
                }
            }
            // Set even when clean is false, so a later Dispose(true) will not remove the handlers.
            this.disposed = true;
        }

        #endregion

        #region Navigation
        /// <summary>
        /// Moves the tree selection to the topic field at the caret. It needs a visible window and
        /// a "topic" field with a non-empty id, and it matches tree nodes by Name against that id.
        /// </summary>
        private void SelectNavigatorNode()
        {
            if (fNav != null)
            {
                if (fNav.Visible)
                {
                    TextField tf = textControl.TextFields.GetItem();
                    if (tf != null)
                    {
                        BaseTextField.BaseTextField baseTextField = new BaseTextField.BaseTextField();
                        if (baseTextField.GetTextFieldType(tf) == "topic")
                        {
                            string id = baseTextField.GetTextFieldId(tf);
                            if (id != "")
                            {
                                FindNodeById(id);
                            }
                        }
                    }
                }
            }
        }

        // using TreeView Navigator
        private void Navigation(TreeNode node)
        {
            // The node's Tag is converted to a paragraph index. Navigation proceeds only if that
            // paragraph still starts with a topic field whose id equals the node's Name, so a
            // stale node after edits moves nothing.
            string id = "";
            // get tag and goto start position of paragraph
            Paragraph p = textControl.Paragraphs[Convert.ToInt32(node.Tag)];
            if (p != null)
            {
                textControl.HideSelection = false;

                if (CheckTextField(p.Start, out id))
                {
                    if (node.Name == id) // what is near
                    {
                        // source is set only for the duration of Navigate, so the raised event
                        // reports "treeView", and it is cleared right after.
                        p.Select(); source = "treeView";
                        Navigate();
                        source = String.Empty;
                    }
                }
            } // if p != null
        }
        #endregion


        private void Navigation1(TreeNode node)
        {
        }

        /// <summary>
        /// Reads the current window's setting, so it must only be called while fNav is not null, as
        /// the tree handlers are.
        /// </summary>
        private string GetSelMode()
        {
            return fNav.SelMode;
        }

        private void Navigate()
        {
            string id = "";
            // First case: the caret paragraph is itself a topic heading with non-blank text. It is
            // reported with loadUrl true.
            Paragraph cpar = textControl.Paragraphs.GetItem(textControl.InputPosition.TextPosition);

            // if this paragraph is a style '... heading' 
            if (cpar.FormattingStyle.Contains(HEADING))
            {
                if (cpar.Text.Trim() != "")
                {
                    id = "";
                    if (CheckTextField(cpar.Start, out id))
                    {
                        OnNavigatorHeadingSelected(cpar, true, id);
                        return;
                    }
                }
            }

            // Otherwise the code scans backward from the caret paragraph, stopping at 1, and
            // reports the first topic heading found with loadUrl false. Example: caret in
            // paragraph 7 with a topic heading at 4 reports 4. If none is found, no event is
            // raised.
            for (int p = cpar.Number; p >= 1; p--) // start backward to 1 (0 = documentStart)
            {
                cpar = textControl.Paragraphs[p];
                if (cpar.FormattingStyle.Contains(HEADING)) // real heading find
                {
                    id = "";
                    if (CheckTextField(cpar.Start, out id)) // and with textfield
                    {
                        OnNavigatorHeadingSelected(cpar, false, id);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number of the nearest preceding topic heading with a lower level, or -1 if
        /// there is none. Example: topic headings at 2 (level 1), 5 (level 2) and 8 (level 2). For
        /// 8 the scan skips 8 and 5, since 2 is not below 2, and returns 2.
        /// </summary>
        private int GetParentParagraphNum(int number, int level)
        {
            int parentNumber = -1;
            int headingLevel = 0;

            // get all paragraph numbers (sorted) which are 'level down'
            for (int p = number; p >= 1; p--) // start backward to 1 (0 = documentStart)
            {
                if (textControl.Paragraphs[p].FormattingStyle.Contains(HEADING)) // real heading find
                {
                    if (CheckTextField(textControl.Paragraphs[p].Start)) // and with textfield
                    {
                        headingLevel = GetLevel(textControl.Paragraphs[p].FormattingStyle.Trim());
                        if (headingLevel < level)
                        {
                            parentNumber = textControl.Paragraphs[p].Number;
                            break;
                        }
                    }
                }
            }

            return parentNumber;
        }

        /// <summary>
        /// Walks all paragraphs in document order. Because a parent heading always precedes its
        /// children, its XML element already exists when the XPath lookup for a child runs. Each
        /// heading does its own backward scan for the parent.
        /// </summary>
        private void FillHeadings(bool tree)
        {
            int parentNumber;
            foreach (Paragraph p in textControl.Paragraphs)
            {
                if (p.FormattingStyle.Contains(HEADING)) // real heading find
                {
                    string id = "";
                    if (CheckTextField(p.Start, out id)) // and with textfield
                    {
                        if (tree)
                        {
                            int level = GetLevel(p.FormattingStyle.Trim());
                            parentNumber = GetParentParagraphNum(p.Number, level);
                            if (parentNumber == -1)
                            {
                                // with ParId
                                AddXmlNode(root, p.Text.Trim(), p.Number, level, id);
                            }
                            else
                            {
                                string xpath = string.Format("//*[@num='{0}']", parentNumber.ToString());
                                // Finds the first element whose "num" equals the parent paragraph
                                // number. If nothing matches, parent is null and AddXmlNode's
                                // swallowed exception leaves the heading out.
                                XmlElement parent = (XmlElement)xml.SelectSingleNode(xpath);
                                // with ParId
                                AddXmlNode(parent, p.Text.Trim(), p.Number, level, id);
                            }
                        } // endif tree
                        else
                        {
                            // List mode only appends, without clearing, which is why
                            // RefreshHeadingList clears first.
                            headings.Add(p);
                        }
                    } // endif check textField

                }// endif real heading
            } // endfor

            // Recording the count here keeps textControl_Changed from rebuilding again for the
            // same paragraph count.
            paragraphsCount = textControl.Paragraphs.Count;
        } // fill headings

        /// <summary>
        /// Same walk as FillHeadings. In tree mode it builds the XML identically; otherwise it
        /// fills the id-keyed dictionary instead of the list.
        /// </summary>
        private void FillHeadingsEx(bool tree)
        {
            int parentNumber;
            foreach (Paragraph p in textControl.Paragraphs)
            {
                if (p.FormattingStyle.Contains(HEADING)) // real heading find
                {
                    string id = "";
                    if (CheckTextField(p.Start, out id)) // and with textfield
                    {
                        if (tree)
                        {
                            int level = GetLevel(p.FormattingStyle.Trim());
                            parentNumber = GetParentParagraphNum(p.Number, level);
                            if (parentNumber == -1)
                            {
                                // with ParId
                                AddXmlNode(root, p.Text.Trim(), p.Number, level, id);
                            }
                            else
                            {
                                string xpath = string.Format("//*[@num='{0}']", parentNumber.ToString());
                                XmlElement parent = (XmlElement)xml.SelectSingleNode(xpath);
                                // with ParId
                                AddXmlNode(parent, p.Text.Trim(), p.Number, level, id);
                            }
                        } // endif tree
                        else
                        {
                            // Topic ids act as keys. A later heading with an id already listed
                            // (a copied topic, or two without an id) stays out, so the first one
                            // keeps the id.
                            if (!headingsex.ContainsKey(id))
                            {
                                headingsex.Add(id, p);
                            }
                        }
                    } // endif check textField

                }// endif real heading
            } // endfor

            paragraphsCount = textControl.Paragraphs.Count;
        } // fill headings

        private void CreateXML()
        {
            // Replaces the whole document and the root reference. Anything added before is
            // dropped.
            xml = new XmlDocument();
            root = xml.CreateElement("Project");
            xml.AppendChild(root);
        }

        /// <summary>
        /// Writes the paragraph number into the "id" attribute and adds no "num". Any exception,
        /// such as a null parent, is swallowed.
        /// </summary>
        private void AddXmlNode(XmlElement parent, string text, int number, int level)
        {
            try
            {
                XmlElement xe = xml.CreateElement("topic");
                xe.SetAttribute("text", text);
                xe.SetAttribute("id", number.ToString());
                xe.SetAttribute("level", level.ToString());
                parent.AppendChild(xe);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// "id" holds the topic field id, which tree nodes are matched against by Name, and "num"
        /// holds the paragraph number used for the XPath parent lookup. Exceptions are swallowed,
        /// so a failed append skips the heading.
        /// </summary>
        private void AddXmlNode(XmlElement parent, string text, int number, int level, string id)
        {
            try
            {
                XmlElement xe = xml.CreateElement("topic");
                xe.SetAttribute("text", text);
                xe.SetAttribute("id", id);
                xe.SetAttribute("num", number.ToString());
                xe.SetAttribute("level", level.ToString());
                parent.AppendChild(xe);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes the last two characters of the style name as the level. Example: "Heading 2" gives
        /// " 2", which Convert.ToInt32 reads as 2, and "Heading 12" gives 12. A name not ending in
        /// digits makes Convert.ToInt32 throw. Callers pass a trimmed name.
        /// </summary>
        private int GetLevel(string text)
        {
            int level = 0;
            if (text.Contains(HEADING))
            {
                string levelText = text.Trim().Substring(text.Length - 2);
                if (levelText != "")
                {
                    level = Convert.ToInt32(levelText);
                }
            }
            return level;
        }

        // if paragraph.start = textfield.start
        private bool CheckTextField(int start)
        {
            // Looks for a field starting exactly at start that is of type "topic", has a non-empty
            // owner and is not editable. A field at that position that fails the checks does not
            // stop the search.
            bool isfield = false;

            // ?? get textfield from paragraph start
            BaseTextField.BaseTextField baseTextField = new BaseTextField.BaseTextField();
            // parUrl is reset on every call, so after a miss it is empty, and after a hit it holds
            // that field's "url" attribute.
            parUrl = String.Empty;

            foreach (TextField tf in textControl.TextFields)
            {
                if (tf.Start == start)
                {
                    textControl.HideSelection = false;
                    if (baseTextField.GetTextFieldType(tf) == "topic")
                    {
                        if (baseTextField.GetTextFieldOwner(tf) != "")
                        {
                            if (!tf.Editable)
                            {
                                parUrl = baseTextField.GetTextFieldAttribValue(tf, "url");
                                isfield = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isfield;
        }

        // if paragraph.start = textfield.start
        private bool CheckTextField(int start, out string id)
        {
            // Same match rules as the one-argument overload, and it also returns the field's "id"
            // attribute, or "" when nothing matches.
            id = "";
            bool isfield = false;

            // ?? get textfield from paragraph start
            BaseTextField.BaseTextField baseTextField = new BaseTextField.BaseTextField();
            parUrl = String.Empty;

            foreach (TextField tf in textControl.TextFields)
            {
                if (tf.Start == start)
                {
                    textControl.HideSelection = false;
                    if (baseTextField.GetTextFieldType(tf) == "topic")
                    {
                        if (baseTextField.GetTextFieldOwner(tf) != "")
                        {
                            if (!tf.Editable)
                            {
                                parUrl = baseTextField.GetTextFieldAttribValue(tf, "url");
                                id = baseTextField.GetTextFieldAttribValue(tf, "id");
                                isfield = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isfield;
        }

        // if paragraph.start = textfield.start
        private bool CheckTextField(int start, out string id, out TextField topic)
        {
            // Same as the id overload, and it also returns the matched field, or null.
            id = "";
            topic = null;
            bool isfield = false;

            // ?? get textfield from paragraph start
            BaseTextField.BaseTextField baseTextField = new BaseTextField.BaseTextField();
            parUrl = String.Empty;

            foreach (TextField tf in textControl.TextFields)
            {
                if (tf.Start == start)
                {
                    textControl.HideSelection = false;
                    if (baseTextField.GetTextFieldType(tf) == "topic")
                    {
                        if (baseTextField.GetTextFieldOwner(tf) != "")
                        {
                            if (!tf.Editable)
                            {
                                parUrl = baseTextField.GetTextFieldAttribValue(tf, "url");
                                id = baseTextField.GetTextFieldAttribValue(tf, "id");
                                isfield = true;
                                topic = tf;
                                break;
                            }
                        }
                    }
                }
            }

            return isfield;
        }

        /// <summary>
        /// Returns the paragraph at the given position if its style contains "Heading", otherwise
        /// null. It does not check for a topic field.
        /// </summary>
        private Paragraph FindHeadingStyle(int pos)
        {
            Paragraph heading = null;
            Paragraph p = textControl.Paragraphs.GetItem(pos);

            // if it is a style '... heading' 
            if (p.FormattingStyle.Contains(HEADING))
            {
                heading = p;
            }

            return heading;
        }

        /// <summary>
        /// num is compared with Tag through Equals, so it only matches when the Tag is a string
        /// with the same text. Top-level nodes are tested directly and their descendants through
        /// FromNum. The first match is selected.
        /// </summary>
        private void FindNodeByNum(string num)
        {
            TreeNode targetNode = null;
            foreach (TreeNode n in fNav.treeView1.Nodes)
            {
                targetNode = n.Tag.Equals(num) ? n : FromNum(num, n);
                if (targetNode != null)
                {
                    fNav.treeView1.SelectedNode = targetNode;
                    break;
                }
            }
        }

        /// <summary>traversal return node by num</summary>
        /// <param name="itemNum">searched num</param>
        /// <param name="rootNode">node to be started</param>
        /// <returns></returns>
        public TreeNode FromNum(string itemNum, TreeNode rootNode)
        {
            // Depth-first search over the descendants of rootNode, excluding rootNode itself. It
            // returns the first node whose Tag equals itemNum, or null.
            foreach (TreeNode item in rootNode.Nodes)
            {
                if (item.Tag.Equals(itemNum)) return item; // compare order
                TreeNode node = FromNum(itemNum, item);
                if (node != null) return node; // check child node if not already found
            }

            return null; // if not found
        }

        private void FindNodeById(string id)
        {
            TreeNode targetNode = null;
            foreach (TreeNode n in fNav.treeView1.Nodes)
            {
                // FromId skips the node it starts from, so a root node is matched here.
                if (n.Name.Equals(id))
                {
                    targetNode = n;
                    break;
                }

                targetNode = FromId(id, n);
                if (targetNode != null)
                {
                    break;
                }
            }

            // The tree selection is left unchanged when no node has the id.
            if (targetNode != null)
            {
                fNav.treeView1.SelectedNode = targetNode;
            }
        }

        /// <summary>traversal return node by Id textField Owner</summary>
        /// <param name="itemId">searched id</param>
        /// <param name="rootNode">node to be started</param>
        /// <returns></returns>
        public TreeNode FromId(string itemId, TreeNode rootNode)
        {
            // Same depth-first search as FromNum, matching node Name against the topic id.
            foreach (TreeNode item in rootNode.Nodes)
            {
                if (item.Name.Equals(itemId)) return item; // compare order
                TreeNode node = FromId(itemId, item);
                if (node != null) return node; // check child node if not already found
            }

            return null; // if not found
        }

        private string GetTextFieldType()
        {
            string typeOf = string.Empty;
            // Type of the field at the current input position, or an empty string when the caret
            // is not in a field.
            TextField tf = textControl.TextFields.GetItem();
            if (tf != null)
            {
                Id.Core.BaseTextField.BaseTextField baseTextField = new Id.Core.BaseTextField.BaseTextField(textControl);
                typeOf = baseTextField.GetTextFieldType(tf);
            }

            return typeOf;
        }

        private string GetTextFieldType(TextField tf)
        {
            string typeOf = string.Empty;
            if (tf != null)
            {
                Id.Core.BaseTextField.BaseTextField baseTextField = new Id.Core.BaseTextField.BaseTextField(textControl);
                typeOf = baseTextField.GetTextFieldType(tf);
            }

            return typeOf;
        }

        #region Events

        private void navTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // In "sync" mode a single click navigates, but only when the clicked node differs from
            // the currently selected one.
            if (GetSelMode() == "sync")
            {
                if (navTreeView.SelectedNode != e.Node)
                {
                    Navigation(e.Node);
                }
            }
        }

        private void navTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        // prevent deleting +crlf' when are heading
        private void textControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 8 is Backspace. When the previous paragraph is a heading and the
                // current one is an empty line outside any list, the key is swallowed so the
                // heading is not merged into.
                if (e.KeyChar == 8)
                {
                    Paragraph currentParagraph = textControl.Paragraphs.GetItem(textControl.InputPosition.TextPosition);
                    Paragraph previousParagraph = textControl.Paragraphs[currentParagraph.Number - 1];
                    if (previousParagraph.FormattingStyle.Contains(HEADING))
                    {
                        if (currentParagraph.ListFormat.Type == ListType.Bulleted || currentParagraph.ListFormat.Type == ListType.Numbered || currentParagraph.ListFormat.Type == ListType.Structured)
                        {
                        }
                        else
                            e.Handled = BlockDeleting(currentParagraph);
                    }
                }
            }
            catch (Exception) { }
        }

        private void textControl_ImageClicked(object sender, ImageEventArgs e)
        {
        }

        // prevent deleting + crlf' when are heading
        private void textControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete on an empty line directly above a heading is swallowed, so the heading is not
            // pulled up onto that line.
            if (e.KeyCode == Keys.Delete)
            {
                Paragraph currentParagraph = textControl.Paragraphs.GetItem(textControl.InputPosition.TextPosition);
                Paragraph nextParagraph = textControl.Paragraphs[currentParagraph.Number + 1];
                if (nextParagraph != null)
                {
                    if (nextParagraph.FormattingStyle.Contains(HEADING))
                    {
                        e.Handled = BlockDeleting(currentParagraph);
                    }
                }
            }
        }

        private void textControl_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back: // topiics paragraphs indents is not removed while back cursor ??
                    Paragraph currentParagraph = textControl.Paragraphs.GetItem(textControl.InputPosition.TextPosition);
                    Paragraph previousParagraph = textControl.Paragraphs[currentParagraph.Number - 1];
                    // Gives a heading a small indent again when Backspace has left its left
                    // indent at zero. Other paragraphs keep the indent the user gave them.
                    if (currentParagraph.FormattingStyle.Contains(HEADING) && currentParagraph.Format.LeftIndent == 0)
                    {
                        currentParagraph.Format.LeftIndent = 216; // indent a little
                    }
                    break;
                // Keys that move the caret between lines or pages re-sync the tree selection, as a
                // mouse click in the editor does.
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Up:
                case Keys.Down:
                    SelectNavigatorNode();
                    break;
                case Keys.Right:
                    break;
            }
        }

        private void textControl_MouseUp(object sender, MouseEventArgs e)
        {
            SelectNavigatorNode();
        }

        // test refresh headingTree when navigator is opened
        private void textControl_Changed(object sender, EventArgs e)
        {
            // Rebuilds the tree only while a window is open and the paragraph count has changed.
            // Edits that keep the count, such as retyping a heading, do not refresh it.
            if (fNav != null)
            {
                if (textControl.Paragraphs.Count != paragraphsCount) // paragraphs added or deleted
                {
                    paragraphsCount = textControl.Paragraphs.Count;
                    RefreshHeadingTree();
                    fNav.UpdateTreeView(xml.OuterXml);
                }
            }
        }

        // unused
        private TreeNode GetNodeByText(string txt)
        {
            // Compares trimmed text of top-level nodes only and returns the first match, or null.
            TreeNode targetNode = null;
            foreach (TreeNode n in fNav.treeView1.Nodes)
            {
                if (n.Text.Trim() == txt)
                {
                    targetNode = n;
                    break;
                }
            }
            return targetNode;
        }

        /// <summary>
        /// Selects the tree node for the paragraph number when a window is open, then raises the
        /// event with the current parUrl and source. CheckTextField must have run just before, so
        /// that parUrl belongs to this paragraph.
        /// </summary>
        private void OnNavigatorHeadingSelected(Paragraph par, bool loadUrl)
        {
            if (fNav != null)
            {
                if (par != null)
                {
                    FindNodeByNum(par.Number.ToString());
                }
            }

            if (NavigatorHeadingSelected != null)
            {
                NavigatorHandlerEventArgs e = new NavigatorHandlerEventArgs(par.FormattingStyle, par.Text, par, parUrl, source, loadUrl);
                NavigatorHeadingSelected(this, e);
            }
        }

        /// <summary>
        /// Same as the two-argument overload, and it also passes the topic id in the event
        /// arguments.
        /// </summary>
        private void OnNavigatorHeadingSelected(Paragraph par, bool loadUrl, string id)
        {
            if (fNav != null)
            {
                if (par != null)
                {
                    FindNodeByNum(par.Number.ToString());
                }
            }

            if (NavigatorHeadingSelected != null)
            {
                NavigatorHandlerEventArgs e = new NavigatorHandlerEventArgs(par.FormattingStyle, par.Text, par, parUrl, source, loadUrl, id);
                NavigatorHeadingSelected(this, e);
            }
        }

        private void OnNavigatorTopicChanged()
        {
            if (NavigatorTopicChanged != null)
            {
                NavigatorTopicChanged(this, new EventArgs());
            }
        }

        private void fTopic_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion

        #region Fen_Toppic_Events

        private void navTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // In "double" mode only a double click navigates.
            if (GetSelMode() == "double")
            {
                Navigation(e.Node);
            }
        }

        private void fNav_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the window's settings back, so the next frmNavigator opens with the toolbar,
            // lines, collapse state and selection mode the user left.
            frmNavigator window = sender as frmNavigator;
            showNavigatePanel = window.ShowToolBar;
            showNavigateLines = window.ShowLines;
            collapseTopics = window.TopicsIsCollapsed;
            selMode = window.SelMode;
        }

        private void fNav_Load(object sender, EventArgs e)
        {
            // Keeps the editor's selection visible while focus is in the navigator window.
            textControl.HideSelection = false;
        }

        private void fNav_FormClosed(object sender, FormClosedEventArgs e)
        {
            textControl.HideSelection = false;
            // Clears the reference so Visible reports false and ShowNavigator(xml) builds a new
            // window next time.
            fNav = null; // create a new one
        }

        private void fNav_NavigatorButtonClicked(object sender, TreeViewEventArgs e)
        {
            // Toolbar buttons navigate to the given node whatever the selection mode.
            Navigation(e.Node);
        }

        #endregion Events

        #region Properties

        /// <summary>Gets or sets HeadingsEx which are defined in TextControl</summary>
        /// <value>Gets or sets Dictionary of Heading paragraph and textfield Id, containing heading paragraphs which are defined in TextControl with an Id from topic textfield</value>
        public Dictionary<string, Paragraph> HeadingsEx
        {
            get { return headingsex; }
            // Replaces the dictionary held here; RefreshHeadingList then clears and refills
            // whichever dictionary was assigned.
            set { headingsex = value; }
        }

        /// <summary>
        /// Gets or sets Headings
        /// </summary>
        /// <value>
        /// A List of Heading paragraphs which are defined in TextControl
        /// </value>
        public List<Paragraph> Headings
        {
            get { return headings; }
            // Replaces the list held here; RefreshHeadingList clears and refills the assigned
            // list.
            set { headings = value; }
        }

        /// <summary>
        /// Gets HeadingsXML
        /// </summary>
        /// <value>
        /// XML of Heading paragraphs which are defined in TextControl
        /// </value>
        public string HeadingsXML
        {
            // Serialized current tree. It stays an empty "Project" root until RefreshHeadingTree
            // runs.
            get { return xml.OuterXml; }
        }

        /// <summary>
        /// Gets or sets the ShowNavigatePanel
        /// </summary>
        /// <value>
        /// A boolean which indicate the visibility of the Navigator Panel
        /// </value>
        public bool ShowNavigatePanel
        {
            get { return showNavigatePanel; }
            set { showNavigatePanel = value; }
        }

        /// <summary>
        /// Gets or sets ShowNavigateLines
        /// </summary>
        /// <value>
        /// A boolean which indicate the visibility of the tree lines in the Navigator TreeView
        /// </value>
        public bool ShowNavigateLines
        {
            get { return showNavigateLines; }
            set { showNavigateLines = value; }
        }

        /// <summary>
        /// Gets or sets CollapseTopics
        /// </summary>
        /// <value>
        /// A boolean which indicate the state of the tree nodes whether the nodes are collapsed or expanded
        /// </value>
        public bool CollapseTopics
        {
            get { return collapseTopics; }
            set { collapseTopics = value; }
        }

        /// <summary>
        /// Gets or sets SelMode
        /// </summary>
        /// <value>
        /// A String which indicate the selection mode for the tree node whether "double" or "sync"
        /// </value>
        public String SelMode
        {
            get { return selMode; }
            set { selMode = value; }
        }

        /// <summary>Gets Navigator visible</summary>
        /// <value>
        /// A boolean which indicate the visibility of the Navigator
        /// </value>
        public bool Visible
        {
            // True while a window object exists, from creation until FormClosed or Dispose. It
            // does not read the form's own Visible flag.
            get { return (fNav != null); }
        }

        /// <summary>
        /// Gets ParagraphCount
        /// </summary>
        /// <value>
        /// The ParagraphCount of textControl
        /// </value>
        public int ParagraphsCount
        {
            // The count recorded at the last fill or change check, not a live count of the
            // editor's paragraphs.
            get { return paragraphsCount; }
        }

        #endregion
    }

}
