/*
 * Drives a topic-by-topic wizard on frmMain. It reads an XML file into a list of ISQTopic objects,
 * binds that list to the topics combo box, and binds the current topic's studies to the studies
 * combo and to radio buttons it generates. The usual order is: a constructor wires the form's
 * handlers, LoadConfig parses the file, and UpdateWizardControls binds the combos and selects the
 * starting topic. After that, combo, radio and link changes update the shared index and the text
 * panels and raise the wizard's own events, which carry the case-study link. curindex is a
 * position in both the topic list and the topics combo. The studies combo's SelectedIndex is a
 * position in both the current topic's Studies and its Links. A selected value of "99" marks a
 * review entry, which raises ShowReview instead of loading topic text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using TXTextControl;
using Id.Core.HelpContext;
using Id.Core.IdObjects;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Triz Quickstart
    /// creates and manage the wizard controls, events, data binding and populate control data sources
    /// for the display of trizquickstart topics
    /// </summary>
    public class ISQwizard
    {
        #region ***** Fields *****

        /// <summary>
        /// RTF for the current topic's info panel; SetTopicInfo copies it from the topic and
        /// LoadTopicInfo loads it into textControlInfo.
        /// </summary>
        private string info;
        private string path;
        private string id;
        /// <summary>
        /// Current topic position, used both as an index into topics and as the topics combo's
        /// SelectedIndex; the two agree only while the combo is bound to this same list.
        /// </summary>
        private int curindex;
        private int curstudyindex;
        /// <summary>
        /// Navigation index computed by the last topics combo change (99 for the review entry); it
        /// is compared on the next change to tell whether the review entry is being entered.
        /// </summary>
        private int isqindex;
        private bool startmode;
        private List<ISQTopic> topics;
        private frmMain form;
        private TextControl txtextcontroltopic;
        /// <summary>
        /// Holds the topic list as its DataSource; InitComboBox hands that list straight to the
        /// combo, so the combo is bound to the list rather than through this BindingSource.
        /// </summary>
        private BindingSource bstopics;
        private BindingSource bsstudies;
        private int panwidth;

         #endregion

        #region ***** Events *****
        /// <summary>
        /// Raised after a programmatic topic selection has loaded its text, and only when the
        /// case-study link label holds a link.
        /// </summary>
        public event ISQWizardEvenHandler ISQWizardTopicSelected;
        public event ISQWizardEvenHandler ISQWizardTopicLoaded;
        public event ISQWizardEvenHandler ISQWizardTopicClosed;
        public event ISQWizardEvenHandler ISQWizardTopicClosing;
        public event ISQWizardEvenHandler ISQWizardTopicHyperLinkInfoClicked;
        public event ISQWizardEvenHandler ISQWizardCaseStudeChanged;
        public event HelpContextHandler ISQWizardHelpRequested;
        /// <summary>
        /// Raised by the exit link; callers decide what closing the wizard means.
        /// </summary>
        public event EventHandler ISQWizardClosed;
        /// <summary>
        /// Raised only when the selection moves onto the review entry from a different entry.
        /// </summary>
        public event EventHandler ISQWizardBeforeTopicSelected;
        public event ISQWizardEvenHandler ISQWizardShowReview;
        /// <summary>
        /// Raised when the user picks a different topic in the combo, after its text has been
        /// loaded.
        /// </summary>
        public event ISQWizardEvenHandler ISQWizardDropdownTopicSelected;
        
         #endregion

        #region ***** Constructor ***
        /// <summary>
        /// Attaches handlers to the topics and studies combos, the exit and study links, and the
        /// form's close events. Path stays null here, so LoadConfig(string) must be used:
        /// File.Exists returns false for null, so LoadConfig() would just return false.
        /// </summary>
        public ISQwizard(frmMain form)
        {
            topics = new List<ISQTopic>();
            this.form = form;
            bstopics = new BindingSource();
            bsstudies = new BindingSource();
            // Each constructor call attaches a fresh set of handlers with +=, so a second wizard
            // built on the same form would respond to the same events alongside the first.
            form.cmbTopics.SelectedIndexChanged += new EventHandler(cmbTopics_SelectedIndexChanged);
            form.cmbStudies.SelectedIndexChanged += new EventHandler(cmbStudies_SelectedIndexChanged);
            // Keeps the study header label in step with the study combo text.
            form.cmbStudies.TextChanged += new EventHandler(cmbStudies_TextChanged);
            form.lnkExit.Click += new EventHandler(lnkExit_Click);
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.FormClosing += new FormClosingEventHandler(form_FormClosing);
            txtextcontroltopic = form.textControlTopic;
            form.textControlInfo.EditMode = EditMode.ReadOnly;
 
            form.lnkStudy.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblCaseStudy_LinkClicked);
            // Both combos start unbound; InitComboBox binds them once topics are loaded.
            form.cmbTopics.DataSource = null;
            form.cmbStudies.DataSource = null;
            
        }
        /// <summary>
        /// Stores the XML path for LoadConfig(). This overload attaches no FormClosed, FormClosing
        /// or study TextChanged handlers, so for wizards built this way the closing events are not
        /// raised and the study header is not updated.
        /// </summary>
        public ISQwizard(frmMain form, string path)
        {
            this.path = path;
            topics = new List<ISQTopic>();
            this.form = form;
            bstopics = new BindingSource();
            bsstudies = new BindingSource();
            form.cmbTopics.SelectedIndexChanged += new EventHandler(cmbTopics_SelectedIndexChanged);
            form.cmbStudies.SelectedIndexChanged += new EventHandler(cmbStudies_SelectedIndexChanged);
            form.lnkExit.Click += new EventHandler(lnkExit_Click);
            txtextcontroltopic = form.textControlTopic;
            form.textControlInfo.EditMode = EditMode.ReadOnly;
            form.lnkStudy.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblCaseStudy_LinkClicked);
            form.cmbTopics.DataSource = null;
            form.cmbStudies.DataSource = null;
        }
        /// <summary>
        /// Also sets the starting topic position, which UpdateWizardControls uses. It is not
        /// clamped until TopicSelect runs, so it must already be a valid position by the time
        /// InitComboBox reads topics[curindex].
        /// </summary>
        public ISQwizard(frmMain form, string path, int index)
        {
            this.path = path;
            curindex = index;
            topics = new List<ISQTopic>();
            this.form = form;
            bstopics = new BindingSource();
            bsstudies = new BindingSource();
            form.cmbTopics.SelectedIndexChanged += new EventHandler(cmbTopics_SelectedIndexChanged);
            form.cmbStudies.SelectedIndexChanged += new EventHandler(cmbStudies_SelectedIndexChanged);
            form.lnkExit.Click += new EventHandler(lnkExit_Click);
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.FormClosing += new FormClosingEventHandler(form_FormClosing);
            txtextcontroltopic = form.textControlTopic;
            form.textControlInfo.EditMode = EditMode.ReadOnly;
            form.lnkStudy.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblCaseStudy_LinkClicked);
            form.cmbTopics.DataSource = null;
            form.cmbStudies.DataSource = null;
        }
        /// <summary>
        /// Relays a help request to ISQWizardHelpRequested, keeping the original sender and
        /// arguments.
        /// </summary>
        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (ISQWizardHelpRequested != null)
            {
                ISQWizardHelpRequested(sender, e);
            }
        }
        
        #endregion

        #region **** Properties ****
        /// <summary>
        /// These properties hand out the form's own buttons and links so the caller can wire and
        /// show them; the wizard itself attaches no handlers to most of them.
        /// </summary>
        public Button ButtonNext
        {
            get{ return form.btnNext;}
        }
        public Button ButtonBack
        {
            get{ return form.btnBack;}
        }
        public LinkLabel LinkExit
        {
            get{return form.lnkExit;}
        }
        public Button ButtonReview
        {
            get { return form.btnISQReview; }
        }
        public LinkLabel LinkReview
        {
            get { return form.linkReview; }
        }
        public Button ButtonIdea
        {
            get { return form.btnIdea; }
        }
        public LinkLabel LinkIdea
        {
            get { return form.lnkIdea; }
        }
        public Button ButtonHelp
        {
            get { return form.btnHelp; }
        }
        public LinkLabel LinkHelp
        {
            get{return form.lnkHelp;}
        }
        public LinkLabel LinkPF
        {
            get { return form.lnkPF; }
        }
        public LinkLabel LinkPFOpen
        {
            get { return form.lnkPFOpen; }
        }
        public Button ButtonPF
        {
            get { return form.btnPF; }
        }
        public Button ButtonListPF
        {
            get { return form.btnListPF; }
        }
        public LinkLabel LinkAI
        {
            get { return form.lnkAI; }
        }
        public Button ButtonAI
        {
            get { return form.btnAI; }
        }
        /// <summary>
        /// Setting this only replaces the reference held here; it attaches no handlers and does not
        /// change the form's control.
        /// </summary>
        public TextControl ISQTopic
        {
            get { return txtextcontroltopic; }
            set { txtextcontroltopic = value; }
        }
        public string Info
        {
            get { return info; }
            set { info = value; }
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        /// <summary>
        /// Set by LoadTopics from the root element's id attribute.
        /// </summary>
        public string ID
        {
            get { return id; }
        }
        /// <summary>
        /// The setter goes through SetSelectedIndex, which clamps the value and may move the combo,
        /// so the stored index can differ from the value assigned. For example, with five topics,
        /// assigning 9 leaves CurIndex at 4.
        /// </summary>
        public int CurIndex
        {
            get { return curindex; }
            set { curindex = value; SetSelectedIndex(value); }
        }
        public List<ISQTopic> Topics
        {
            get { return topics; }
        }
        public bool StartMode
        {
            get { return startmode; }
            set { startmode = value; }
        }
        /// <summary>
        /// Navigation index from the last topics combo change, 99 when the review entry was picked.
        /// </summary>
        public int ISQIndex
        {
            get { return isqindex; }
        }
         #endregion

       #region **** Methods ****
        /// <summary>
        /// loads the wizard xml data from file
        /// </summary>
        /// <returns></returns>
        public bool LoadConfig()
        {
            // Returns true whenever the file loads as XML, even if LoadTopics yields no topics. A
            // missing file, or XML that cannot be read, returns false.
            bool loadok = false;
            XmlDocument xmldoc = null;
            try
            {
                if (File.Exists(path))
                {
                    xmldoc = new XmlDocument();
                    xmldoc.Load(path);
                    // Empties the old list object before replacing it, so anything still bound to
                    // the previous list sees it empty.
                    topics.Clear();
                    bstopics.Clear();
                    topics = LoadTopics(xmldoc);
                    // Only the BindingSource is updated here; the combos show the new topics after
                    // UpdateWizardControls calls InitComboBox.
                    bstopics.DataSource = topics ;
                    loadok = true;
                }
                else
                {
                    loadok = false;
                }
            }
            catch (Exception )
            {
                topics.Clear();
                loadok = false;
            }
            return loadok;
        }
        /// <summary>
        /// Stores the path before trying the load, so Path reflects it even when loading fails.
        /// </summary>
        public bool LoadConfig(string path)
        {
            this.path = path;
            bool loadok = false;
            XmlDocument xmldoc = null;
            try
            {
                if (File.Exists(path))
                {
                    xmldoc = new XmlDocument();
                    xmldoc.Load(path);
                    topics.Clear();
                    bstopics.Clear();
                    topics = LoadTopics(xmldoc);
                    // Unlike LoadConfig(), an empty result returns false. This includes a file
                    // whose topics failed to parse, because LoadTopics empties its list on any
                    // error.
                    if (topics.Count > 0)
                    {
                        bstopics.DataSource = topics;
                        loadok = true;
                    }
                }
                else
                {
                    loadok = false;
                }
            }
            catch (Exception )
            {
                topics.Clear();
                loadok = false;
            }
            return loadok;
        }
        public void ShowForm()
        {
        }
        /// <summary>
        /// Must follow a successful load. InitComboBox binds the studies of topics[curindex] before
        /// InitRadioButtonList reads them, and only then does TopicSelect move the combo and raise
        /// the selection events.
        /// </summary>
        public void UpdateWizardControls(int index)
        {
            InitComboBox();
            InitRadioButtonList();
            TopicSelect();
            form.ActiveControl = form.textControlTopic;
            panwidth = form.panelTopicDescription.Width;
            // Each call attaches one more Resize handler; CloseWizardControlsEvents and the exit
            // link each remove one.
            form.panelTopicDescription.Resize += new EventHandler(panelTopicDescription_Resize);
        }
        public void UpdateWizardControls()
        {
            InitComboBox();
            InitRadioButtonList();
            TopicSelect();
            form.ActiveControl = form.textControlTopic;
            panwidth = form.panelTopicDescription.Width;
            form.panelTopicDescription.Resize +=new EventHandler(panelTopicDescription_Resize);
        }
        /// <summary>
        /// loads the wizard topic into the form controls
        /// </summary>
        public void LoadTopicInfo()
        {
            // Steps run in order and each depends on curindex being valid. Any exception, such as
            // no study being selected (SelectedIndex -1) or a topic with fewer links than studies,
            // is swallowed. Later steps are then skipped, leaving some controls showing the
            // previous topic.
            try
            {
                SetTopicInfo();
                form.lblISQHeader.Text = topics[curindex].Parent;
                form.textControlInfo.Load(info, StringStreamType.RichTextFormat);
                // Resets the label to an empty, docked state before EnableScrollBar measures the
                // new description.
                DisableScrollBar("");
                EnableScrollBar(topics[curindex].Description);
                // If the autosized description does not need a vertical bar, the label goes back
                // to filling the panel with scrolling off.
                if (!form.panelTopicDescription.VerticalScroll.Visible)
                { DisableScrollBar(topics[curindex].Description); }
                form.lnkStudy.Links.Clear();
                // Links and Studies are paired by position: the study at combo index i uses
                // Links[i] as its case-study link.
                AddCaseStudyLink(topics[curindex].Links[form.cmbStudies.SelectedIndex].Url, form.lnkStudy);
                LoadStudyText();
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// disables the vertical scroll bar on the panel container
        /// </summary>
        private void DisableScrollBar()
        {
            // Unlike the overload below, this leaves the label text and the panel's vertical bar
            // flag unchanged. A MaximumSize of (0,0) means no size limit.
            form.lblTopicDescription.AutoSize = false;
            form.panelTopicDescription.AutoScroll = false;
            form.lblTopicDescription.MaximumSize = new System.Drawing.Size(0, 0);
            form.lblTopicDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        /// <summary>
        /// With AutoSize off and Dock set to Fill, the label takes the panel's size instead of
        /// growing with its text.
        /// </summary>
        private void DisableScrollBar(string text)
        {
            form.panelTopicDescription.VerticalScroll.Visible = false;
            form.lblTopicDescription.AutoSize = false;
            form.panelTopicDescription.AutoScroll = false;
            form.lblTopicDescription.MaximumSize = new System.Drawing.Size(0, 0);
            form.lblTopicDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            form.lblTopicDescription.Text = text;
           
        }
        /// <summary>
        /// enables the vertrical scroll bar on the panel container
        /// </summary>
        /// <param name="text"></param>
        public void EnableScrollBar(string text)
        {
            // The horizontal range is zeroed and the label's width capped to the panel less the
            // vertical bar, so long text wraps and scrolls only vertically.
            form.panelTopicDescription.HorizontalScroll.Maximum = 0;
            form.lblTopicDescription.AutoSize = true;
            form.panelTopicDescription.AutoScroll = true;

            form.lblTopicDescription.Dock = System.Windows.Forms.DockStyle.None;
            form.panelTopicDescription.HorizontalScroll.Visible = false;
            // For example, a panel client width of 400 with a 17-pixel bar gives a maximum label
            // width of 383. Height 0 means unlimited, so the autosized label grows downward and
            // the panel scrolls.
            int barsize = SystemInformation.VerticalScrollBarWidth;
            form.lblTopicDescription.MaximumSize = new System.Drawing.Size(form.panelTopicDescription.ClientRectangle.Width - barsize, 0);
            form.lblTopicDescription.Text = text;
            form.panelTopicDescription.VerticalScroll.Visible = true;
            
        }
        /// <summary>
        /// Same layout as the overload above, but it keeps the current text and does not touch the
        /// horizontal bar.
        /// </summary>
        public void EnableScrollBar()
        {
            form.lblTopicDescription.AutoSize = true;
            form.panelTopicDescription.AutoScroll = true;
            form.lblTopicDescription.Dock = System.Windows.Forms.DockStyle.None;
            int barsize = SystemInformation.VerticalScrollBarWidth;
            form.lblTopicDescription.MaximumSize = new System.Drawing.Size(form.panelTopicDescription.ClientRectangle.Width - barsize, 0);    
        }
        public void LoadStudyText()
        {
            try
            {
                form.rtfCaseStudy.WordWrap = true;
                // The topic's wordwrap setting from the XML, true when the attribute was absent.
                form.rtfCaseStudy.WordWrap = topics[curindex].Wordwrap;
                // Shows the RTF of the study selected in the combo. A SelectedIndex of -1 or RTF
                // the box rejects throws, and the catch leaves the previous text in place.
                form.rtfCaseStudy.Rtf = topics[curindex].Studies[form.cmbStudies.SelectedIndex].Text;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Searches the loaded list, not the combo, using an ordinal, case-sensitive string match
        /// on Number.
        /// </summary>
        public bool FindSelectedValue(string id)
        {
            bool found = false;
            foreach (ISQTopic  isq in topics)
            {
                if (isq.Number == id)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        /// <summary>
        /// Walks the combo's items, counting positions, and returns the first match. For example, a
        /// match on the third item returns 2; no match or an empty combo returns -1.
        /// </summary>
        public int GeIndexByValue(string value)
        {
            int position = -1;
            int index = -1;
            foreach (ISQTopic isq in form.cmbTopics.Items)
            {
                position = position + 1;
                if (isq.Number == value)
                {
                    index = position;
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// Same walk as GeIndexByValue but matching Title exactly.
        /// </summary>
        public int GeIndexByTitle(string title)
        {
            int position = -1;
            int index = -1;
            foreach (ISQTopic isq in form.cmbTopics.Items)
            {
                position = position + 1;
                if (isq.Title == title)
                {
                    index = position;
                    break;
                }
            }
            return index;
        }
        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// The topics combo and exit link handlers stay attached.
        /// </summary>
        public void CloseWizardControlsEvents()
        {
            form.panelTopicDescription.Resize -= new EventHandler(panelTopicDescription_Resize);
            form.cmbStudies.SelectedIndexChanged -= new EventHandler(cmbStudies_SelectedIndexChanged);
            form.cmbStudies.TextChanged -= new EventHandler(cmbStudies_TextChanged);
        }
        /// <summary>
        /// Returns the clamped position actually applied; for example, -3 gives 0.
        /// </summary>
        public int SetWizardIndex(int inx)
        {
            SetSelectedIndex(inx);
            return curindex;
        }
      #endregion

       #region ***** private methods ******
        /// <summary>
        /// Expects a root element named topics with an id attribute. Each child needs num, title,
        /// parent and review attributes and may have a wordwrap attribute and text, description,
        /// help, links and helps elements. A missing required attribute throws, and the catch
        /// empties the whole list, so one malformed topic yields no topics at all.
        /// </summary>
        private List<ISQTopic> LoadTopics(XmlDocument doc)
        {
            List<ISQTopic> topics = new List<ISQTopic>();
            ISQTopic topic=null;
            string num = "";
            string title = "";
            string text = "";
            string description = "";
            string help = "";
            bool isReview = false;
            bool wordwrap = true;
            string parent = "";
            string url = "";
            ISQTopicLink link=null;
            List<ISQTopicLink> links = null;
            ISQTopicStudy study=null;
            List<ISQTopicStudy> helps = null;
            try
            {
                // SelectNodes("topics") from the document matches the root element only when it is
                // named topics; its id is stored for the ID property as a side effect.
                XmlNodeList list = doc.SelectNodes("topics");
                XmlNode node = list[0];
                id = node.Attributes["id"].Value;
                foreach (XmlNode topicNode in node.ChildNodes)
                {
                    // Text, description, help, links and helps are reset per topic, so a topic
                    // without such an element gets empty values, not the previous topic's.
                    text = "";
                    description = "";
                    help = "";
                    links = null;
                    helps = null;
                    wordwrap = true;
                    num = topicNode.Attributes["num"].Value;
                    title = topicNode.Attributes["title"].Value;
                    parent = topicNode.Attributes["parent"].Value;
                    // Only the exact value "true" marks a review topic; any other value, including
                    // "True", gives false.
                    isReview = topicNode.Attributes["review"].Value == "true" ? true : false;
                    // GetAttribute returns an empty string when wordwrap is absent, so the default
                    // of true stays.
                    if (GetAttribute("wordwrap", topicNode) != "")
                    {
                        wordwrap = topicNode.Attributes["wordwrap"].Value == "true" ? true : false;
                    }
                    foreach (XmlNode elementNode in topicNode.ChildNodes)
                    {
                        // Element names are matched case-insensitively, while attribute names
                        // above must match exactly; unknown elements are ignored.
                        switch (elementNode.Name.ToLower())
                        {
                            case "text":
                                text = elementNode.InnerText;
                                break;
                            case "description":
                                description = elementNode.InnerText;
                                break;
                            case "help":
                                help = elementNode.InnerText;
                                break;
                            // A topic without a links element keeps links null, which makes the
                            // Links lookups in LoadTopicInfo and the study handler throw into
                            // their catch blocks.
                            case "links":
                                links = new List<ISQTopicLink>();
                                foreach (XmlNode linkNode in elementNode.ChildNodes)
                                {
                                    link = new ISQTopicLink(linkNode.Attributes["text"].Value, linkNode.Attributes["url"].Value);
                                    links.Add(link);
                                }
                                break;
                            case "helps":
                                helps = new List<ISQTopicStudy>();
                                foreach (XmlNode studyNode in elementNode.ChildNodes)
                                {
                                    // Each study takes its body from the element's inner text plus
                                    // its id and text attributes; the id later becomes the radio
                                    // button Tag.
                                    study = new ISQTopicStudy(studyNode.InnerText, studyNode.Attributes["id"].Value, studyNode.Attributes["text"].Value);
                                    helps.Add(study);
                                }
                                break;
                        }
                    }
                    topic = new ISQTopic(num, title, text, description, help, links, helps, isReview, parent, wordwrap);
                    if (topic != null)
                    {
                        topics.Add(topic);
                    }
                }
            }
            catch (Exception )
            { topics.Clear(); }
            return topics;
        }
        /// <summary>
        /// gets the value of a node attribute or an empty string if it is missing
        /// </summary>
        private string GetAttribute(string name, XmlNode node)
        {
            // An attribute that is present but empty also comes back as an empty string, so
            // callers cannot tell it from a missing one.
            string value;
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
        /// <summary>
        /// selects the current topic and raises the topic selected event
        /// </summary>
        private void TopicSelect()
        {
            // Moving the combo here runs cmbTopics_SelectedIndexChanged synchronously before the
            // lookup below. A navigation index of -1, meaning the topic number has no toolbar
            // entry, raises nothing and loads no topic text.
            SetSelectedIndex(curindex);
            int index = GetNavTopicsIndex();
            if (index > -1)
            {
                curindex = form.cmbTopics.SelectedIndex;
                OnISQWizardTopicSelected(index);
            }
        }
        private void TopicSelect(int index)
        {
            // Same as TopicSelect() but starting from the given position, which SetSelectedIndex
            // clamps first.
            SetSelectedIndex(index);
            curindex = form.cmbTopics.SelectedIndex;
            int navindex = GetNavTopicsIndex();
            if (navindex > -1)
            {
                curindex = form.cmbTopics.SelectedIndex;
                OnISQWizardTopicSelected(navindex);
            }
        }
        /// <summary>
        /// sets the topic info
        /// </summary>
        private void SetTopicInfo()
        {
            // Throws when curindex is outside the list; every caller runs it inside a try block.
            info = topics[curindex].Info;
        }
        /// <summary>
        /// manages navigation of the topics
        /// </summary>
        /// <param name="value"></param>
        private void SetSelectedIndex(int value)
        {
           
            // With an empty combo, ValidateIndex returns -1, so curindex becomes -1 and assigning
            // it clears the combo's selection.
            curindex = ValidateIndex(value);
            if(curindex != form.cmbTopics.SelectedIndex)
            {
                try
                {
                    // The combo's SelectedIndexChanged handlers, and the wizard events they raise,
                    // run inside this assignment, so their exceptions land in the catch below.
                    form.cmbTopics.SelectedIndex = curindex;
                }
                catch (Exception ex)
                {
                    // Shows the error in a warning box, then falls back to the first topic when
                    // there is one.
                    TopMostMessageBox.Show(ex.Message,"isqwizard:SetSelectedIndex",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    if (form.cmbTopics.Items.Count > 0)
                    {
                        curindex = 0;
                        form.cmbTopics.SelectedIndex = curindex;
                    }
                }
            }
        }
        /// <summary>
        /// programatically loads topic radio buttons
        /// </summary>
        private void InitRadioButtonList()
        {
            // Removing controls while enumerating the same collection can skip items or throw, so a
            // copy is enumerated; old option buttons must be gone before new ones are added.
            foreach (Control ctrl in new System.Collections.ArrayList(form.panISQTextFormatBar1.Controls))
            {
                if (ctrl is RadioButton)
                {
                    form.panISQTextFormatBar1.Controls.Remove(ctrl);
                }
            } 
            RadioButton rb = null;
            // Places the first button one and a half button widths right of the redo button, using
            // integer division. For example, left 100 and width 21 give x = 100 + 21 + 10 = 131.
            Point location = new Point(form.btnISQRedo.Left + (form.btnISQRedo.Width + (form.btnISQRedo.Width / 2)), form.btnISQRedo.Top);
            Font ifont = form.panISQTextFormatBar1.Font;
            // One radio button per item in the studies combo, so the combo must already be bound
            // by InitComboBox.
            if (form.cmbStudies.Items.Count > 0)
            {
                foreach (ISQTopicStudy isq in form.cmbStudies.Items)
                {
                    rb = new RadioButton();
                    rb.Location = location;
                    rb.FlatStyle = FlatStyle.Flat;
                    rb.AutoSize = true;
                    rb.Font = ifont;
                    rb.ForeColor = SystemColors.InactiveCaptionText;
                    rb.Text = isq.Title;
                    rb.Tag = isq.Id;
                    rb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                    // CheckedChanged routes to rb_CheckedChanged, which moves the studies combo
                    // and raises the case-study event.
                    rb.CheckedChanged +=new EventHandler(rb_CheckedChanged);
                    rb.Location = location;
                    form.panISQTextFormatBar1.Controls.Add(rb);
                    // Stacks the buttons downward: each next button starts at the previous
                    // button's top plus its height.
                    location.Y = rb.Location.Y + rb.Height;
                }
                // The count covers every control in the panel, not only the radio buttons just
                // added.
                if (form.panISQTextFormatBar1.Controls.Count > 1)
                {
                    foreach (var control in form.panISQTextFormatBar1.Controls)
                    {
                        if (control is RadioButton) 
                        {
                            RadioButton radioButton = control as RadioButton;
                            // The Tag holds the study id, compared with the combo's selected
                            // position, so a button is checked only when study ids equal their
                            // positions (0, 1, 2 and so on). A non-numeric id throws from
                            // Convert.ToInt32.
                            int studyId = Convert.ToInt32(radioButton.Tag);
                            if (studyId == form.cmbStudies.SelectedIndex)
                            {
                                // Setting Checked raises CheckedChanged, which runs SetComboStudy
                                // and raises ISQWizardCaseStudeChanged.
                                radioButton.Checked = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                   
                }
                 
            }
        }
        /// <summary>
        /// Uses the button's Tag as a position in the studies combo; for example, a Tag of "2"
        /// selects index 2. The assignment raises cmbStudies_SelectedIndexChanged, which reloads
        /// the study text and link, and it is skipped when the combo is already there.
        /// </summary>
        private void SetComboStudy(object sender)
        {
            RadioButton rb = sender as RadioButton;
            if (form.cmbStudies.SelectedIndex != Convert.ToInt32(rb.Tag))
            {
                    form.cmbStudies.SelectedIndex = Convert.ToInt32(rb.Tag);
            }
        }
        /// <summary>
        /// initialize topic combobox
        /// </summary>
        private void InitComboBox()
        {
            // Title is what the user sees. Number becomes SelectedValue, which GetNavTopicsIndex
            // matches against the toolbar keys and compares with "99".
            form.cmbTopics.DataSource = bstopics.DataSource;
            form.cmbTopics.DisplayMember = "Title";
            form.cmbTopics.ValueMember = "Number";
            bsstudies.Clear();
            // curindex must already be a valid topic position; an empty list or an out-of-range
            // value throws here, and UpdateWizardControls does not catch it.
            bsstudies.DataSource = topics[curindex].Studies;
            form.cmbStudies.DataSource = bsstudies.DataSource;
            form.cmbStudies.DisplayMember = "Title";
            form.cmbStudies.ValueMember = "Id";
        }
        /// <summary>
        /// validates topic index value if there is no cmbTopics
        /// dropdown selection then it defaults to 0 index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private int ValidateIndex(int index)
        {
            // With five items, -2 gives 0, 9 gives 4 and 3 stays 3. With no items, the second test
            // always wins and the result is -1.
            int value = index;
            if (index < 0) { value = 0; }
            if (index > form.cmbTopics.Items.Count - 1) { value = form.cmbTopics.Items.Count - 1; }
            return value;
        }
        /// <summary>
        /// gets nie topics toolbutton CurrentIndex based on the
        /// the currently selected topic in the drop down list 
        /// </summary>
        /// <remarks >
        /// the index is used by the form to set the topic navigation bar to the 
        /// correct index based on the selected topic index
        /// </remarks>
        /// <returns></returns>
        public int GetNavTopicsIndex()
        {
            int index = -1;
            try
            {
                // A selected value of "99" marks the review entry and returns 99 without searching
                // the toolbar.
                if (form.cmbTopics.SelectedValue.ToString() == "99")
                {
                    index = 99;
                }
                else
                {
                    // The toolbar's items enumerate as string-keyed Paragraph pairs; the key is
                    // matched against the topic Number. No selection makes SelectedValue null, and
                    // the resulting exception is caught and returns -1.
                    foreach (KeyValuePair<string, Paragraph> para in form.toolStripTopics.Items)
                    {
                        if (para.Key == form.cmbTopics.SelectedValue.ToString())
                        {
                            index = form.toolStripTopics.Items.IndexOf(para);
                            break;
                        }
                    }
                }
            }
            catch (Exception )
            {
                index = -1;
            }
            return index;
        }
        /// <summary>
        /// Same toolbar search for a given topic number, with no special case for the review entry.
        /// </summary>
        public int GetNavTopicsIndex(string id)
        {
            int index = -1;
            try
            {   
                foreach (KeyValuePair<string, Paragraph> para in form.toolStripTopics.Items)
                {
                    if (para.Key == id)
                    {
                        index = form.toolStripTopics.Items.IndexOf(para);
                        break;
                    }
                }
            }
            catch (Exception )
            {
                index = -1;
            }
            return index;
        }
        /// <summary>
        /// Position of the first combo item whose Number matches, or -1 when none does or the items
        /// are not ISQTopic objects.
        /// </summary>
        public int GetTopicIndex(string id)
        {
            int index = -1;
            try
            {
                foreach (ISQTopic topic in form.cmbTopics.Items)
                {
                    if (topic.Number == id)
                    {
                        index = form.cmbTopics.Items.IndexOf(topic);
                        break;
                    }
                }
            }
            catch (Exception )
            {
                index = -1;
            }
            return index;
        }
        private int GetStudyValue()
        {
            int id = -1;
            try
            {
                // TryParse sets id to 0 when the value is not a number, so only a missing
                // selection (a null value that throws) gives -1.
                if (int.TryParse(form.cmbStudies.SelectedValue.ToString(), out id)) { }
            }
            catch (Exception)
            {
                id = -1;
            }
            return id;
        }
        /// <summary>
        /// Replaces all links with a single link carrying the url as LinkData; the event raisers
        /// read Links[0].LinkData, so this link is what they pass on.
        /// </summary>
        private void AddCaseStudyLink(string url,LinkLabel lbl)
        {
            lbl.Links.Clear();
            LinkLabel.Link link = new LinkLabel.Link();
            link.LinkData = url;
            lbl.Links.Add(link);
        }
        #endregion

        #region **** EVENTS METHODS *****
        /// <summary>
        /// Raised only when there is a subscriber and a case-study link; it carries curindex, that
        /// link and the form's basicView.
        /// </summary>
        private void OnISQWizardCaseStudeChanged()
        {
            if (ISQWizardCaseStudeChanged != null)
            {
                if (form.lnkStudy.Links.Count > 0)
                {
                    ISQWizardCaseStudeChanged(this, new ISQWizardEventArgs(curindex, form.lnkStudy.Links[0].LinkData.ToString(), form.basicView));
                }
            }
        }
        private void OnISQWizardTopicLoaded()
        {
            if (ISQWizardTopicLoaded != null)
            {
                if (form.lnkStudy.Links.Count > 0)
                {
                    ISQWizardTopicLoaded(this, new ISQWizardEventArgs(curindex, form.lnkStudy.Links[0].LinkData.ToString(), form.basicView));
                }
            }
        }
        /// <summary>
        /// Unlike the selection events, the close events need no case-study link.
        /// </summary>
        private void OnISQWizardTopicClosed()
        {
            if (ISQWizardTopicClosed != null)
            {
                ISQWizardTopicClosed(this, new ISQWizardEventArgs(curindex, form.basicView));
            }
        }
        private void OnISQWizardTopicClosing()
        {
            if (ISQWizardTopicClosing != null)
            {
                ISQWizardTopicClosing(this, new ISQWizardEventArgs(curindex, form.basicView));
            }
        }
        /// <summary>
        /// Passes the clicked target along with the current topic position.
        /// </summary>
        private void OnISQWizardTopicHyperLinkInfoClicked(string url)
        {
            if (ISQWizardTopicHyperLinkInfoClicked != null)
            {
                ISQWizardTopicHyperLinkInfoClicked(this, new ISQWizardEventArgs(curindex, url, form.basicView));
            }
        }
    
        #endregion

        #region ***** FORM CONTROL EVENTHANDLERS *****
        /// <summary>
        /// RadioButton Control CheckedChanged Event
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does not check Checked, so it runs for a button being cleared as well as
            // for the one being set.
            SetComboStudy(sender);
            OnISQWizardCaseStudeChanged();
        }
        /// <summary>
        /// RadioButton Control Click Event
        /// </summary>
        private void rb_Click(object sender, EventArgs e)
        {
            SetComboStudy(sender);
        }
        /// <summary>
        /// LoadTopicInfo runs only when someone subscribes, so without a subscriber this path does
        /// not refresh the topic text. The review index 99 and the not-found index -1 raise
        /// nothing.
        /// </summary>
        private void OnISQWizardTopicSelected(int index)
        {
            if (ISQWizardTopicSelected != null)
            {
                if (index > -1)
                {
                    if (index != 99)
                    {
                        LoadTopicInfo();
                        if (form.lnkStudy.Links.Count > 0)
                        {
                            ISQWizardTopicSelected(this, new ISQWizardEventArgs(index, form.lnkStudy.Links[0].LinkData.ToString(), form.basicView));
                        }
                    }
                           
                }
            }
        }
        /// <summary>
        /// Raises with default arguments, without a link or an index.
        /// </summary>
        private void OnISQWizardTopicSelected()
        {
            ISQWizardTopicSelected(this, new ISQWizardEventArgs());
        }
        private void OnISQWizardBeforeTopicSelected()
        {
            if (ISQWizardBeforeTopicSelected != null)
            {
                ISQWizardBeforeTopicSelected(this, new EventArgs());
            }
        }
        /// <summary>
        /// As with the selection event, topic text is loaded only when there is a subscriber, and
        /// the event needs a case-study link afterward.
        /// </summary>
        private void OnISQWizardDropdownTopicSelected(int index)
        {
            if (ISQWizardDropdownTopicSelected != null)
            {
                LoadTopicInfo();
                if (form.lnkStudy.Links.Count > 0)
                {
                    ISQWizardDropdownTopicSelected(this, new ISQWizardEventArgs(index, form.lnkStudy.Links[0].LinkData.ToString(), form.basicView));
                }
            }
        }
        /// <summary>
        /// For an ordinary entry, a selection that differs from curindex counts as the user's
        /// choice: curindex is updated and DropdownTopicSelected is raised. A selection already
        /// stored by SetSelectedIndex raises TopicSelected instead. For the review entry,
        /// BeforeTopicSelected is raised first only when coming from another entry. For example,
        /// going from nav index 2 to the review entry raises BeforeTopicSelected and then
        /// ShowReview(99), while choosing the review entry again raises only ShowReview.
        /// </summary>
        private void cmbTopics_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = GetNavTopicsIndex();
            if (index != 99)
            {
                if (curindex != form.cmbTopics.SelectedIndex)
                {
                    curindex = form.cmbTopics.SelectedIndex;
                    OnISQWizardDropdownTopicSelected(index);
                }
                else
                { OnISQWizardTopicSelected(index); }
            }
            else
            {
                if (isqindex != 99)
                {
                    OnISQWizardBeforeTopicSelected();
                }
                OnISQWizardShowReview(index);
                curindex = form.cmbTopics.SelectedIndex;
            }
            // Stored last, so the next change compares against this selection.
            isqindex = index;
           
        }
        private void cmbTopics_DropDown(object sender, EventArgs e)
        { }
        /// <param name="index"></param>
        private void OnISQWizardShowReview(int index)
        {
            if (ISQWizardShowReview != null)
            {
                ISQWizardShowReview(this, new ISQWizardEventArgs(index));
            }
        }
        /// <summary>
        /// Case Study cmb control SelectedIndexChanged event handler
        /// </summary>
        private void cmbStudies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Study text and link are taken from the same combo position. Exceptions, such as
            // SelectedIndex being -1 while the combo rebinds, are swallowed. Focus then returns to
            // the topic text control.
            try
            {
                LoadStudyText();
                AddCaseStudyLink(topics[curindex].Links[form.cmbStudies.SelectedIndex].Url, form.lnkStudy);
                form.ActiveControl = form.textControlTopic;
            }
            catch (Exception)
            { }
        }
        private void cmbStudies_TextChanged(object sender, EventArgs e)
        {
            // The header shows the displayed study title after a fixed prefix.
            form.lblStudyHeader.Text = "EXAMPLE. " + form.cmbStudies.Text;
        }
        private void lnkExit_Click(object sender,EventArgs e)
        {
            // The Resize handler is detached only when someone listens for the close.
            if (ISQWizardClosed != null)
            {
                form.panelTopicDescription.Resize -= new EventHandler(panelTopicDescription_Resize);
                ISQWizardClosed(this, new EventArgs());
            }
        }
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Captures the combo's final position so close handlers get the topic showing at close
            // time.
            curindex = form.cmbTopics.SelectedIndex;
            OnISQWizardTopicClosed();
        }
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            curindex = form.cmbTopics.SelectedIndex;
            OnISQWizardTopicClosing();
        }
        private void form_Load(object sender, EventArgs e)
        {
        }
        private void textControlInfo_TextFieldClicked(object sender, TXTextControl.TextFieldEventArgs e)
        {
            // Compares the exact runtime type name, so only the HypertextLink class itself
            // matches, not types derived from it.
            if (e.TextField.GetType().Name == "HypertextLink")
            {
                HypertextLink link = (HypertextLink)e.TextField;
                OnISQWizardTopicHyperLinkInfoClicked(link.Target);
            }
        }
        /// <summary>
        /// clicked event for textcontrolinfo link hyperlinks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLblCaseStudy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is the url stored by AddCaseStudyLink for the selected study.
            OnISQWizardTopicHyperLinkInfoClicked(e.Link.LinkData.ToString());
        }
        #endregion

        #region ***** FORM CONTROL METHOD HANDLERS *****
        private void panelTopicDescription_Resize(object sender, EventArgs e)
        {
            try
            {
                /// deals with the textcontrol string being set to string.empty and triggering this event creating a infinite loop
                if (form.lblTopicDescription.Text != "")
                {
                    // The description is not re-laid out while the window is minimized.
                    if (form.WindowState != FormWindowState.Minimized)
                    {
                        // Same clear, enable and maybe-disable sequence as LoadTopicInfo, so the
                        // scroll state follows the panel's new width.
                        DisableScrollBar("");
                        EnableScrollBar(topics[curindex].Description);
                        if (!form.panelTopicDescription.VerticalScroll.Visible)
                        { DisableScrollBar(topics[curindex].Description); }
                        panwidth = form.panelTopicDescription.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, failures here, such as curindex being -1, are shown
                // to the user instead of swallowed.
                MessageBox.Show(ex.Message, "isqwizard:panelTopicDescription_Resize");
            }
        }
    }
        #endregion
}
