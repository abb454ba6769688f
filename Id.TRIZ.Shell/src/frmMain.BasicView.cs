/*
 * Runs the wizard-style basic view of the main form. It walks the questionnaire topics in wz and
 * collects review-flagged topics whose answer text is still empty. It turns those into large
 * buttons on a review panel, and each button jumps back into the questionnaire. Wizard events are
 * wired to saving the current topic, moving the progress bar and keeping the browser window in
 * step, while formatting buttons and Ctrl shortcuts of the topic editor go to shared helpers.
 * Helpers strip blank paragraphs, detect changes by comparing plain text against stored RTF, read
 * a questionnaire title from XML, and encrypt or decrypt strings with DES.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Id.Core.HelpContext;
using TXTextControl;
using Keyoti.RapidSpell;
using System.Xml;
using Id.Core.HtmlEventHandler;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.Navigator;
using Id.Core.Thumb;
using Id.Core.UpdateManager;
using Id.Core.IdObjects;
using Id.Core.DirectionTextField;
using System.Security.Cryptography;
using Id.Core.ImageViewer;
using Id.Core.ColorPicker;
using Id.Core.LicenseCrypt;
using System.Xml.Linq;
using System.Net.Http;
using Id.Core.BaseTextField;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using System.IO.Packaging;
using Id.TRIZ.OpenAIChat;
using System.Web;
using Newtonsoft.Json;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Rebuilds reviewlist, keyed by topic index, from every review-flagged topic whose text is
        /// empty. To do this it actually selects each topic in toolStripTopics and calls
        /// SelectISQTopic, then reads the resulting selection in textControl1. The selection
        /// handler is detached for the whole loop so these programmatic selections don't run the
        /// normal topic-change logic, and the user's original combo position is restored at the
        /// end.
        /// </summary>
        private void ReviewTopics()
        {

            int targetIndex = -1;
            string targetNumber = "";
            string plainText = "";
            int selectedIndex;
            // Saved so the combo can be put back on the user's topic after the loop has moved it
            // topic by topic.
            int currentIndex = toolStripTopics.ComboBox.SelectedIndex;
            reviewlist.Clear();
            // Unhooked so that setting SelectedIndex inside the loop does not fire the regular
            // handler; it is hooked again after the loop.
            toolStripTopics.SelectedIndexChanged -= toolStripTopics_SelectedIndexChanged;
            for (int i = 0; i < wz.Topics.Count; i++)
            {
                if (wz.Topics[i].Review == true)
                {
                    plainText = "";
                    targetNumber = wz.Topics[i].Number;
                    // targetIndex becomes the reviewlist key and later the button Tag, while
                    // selectedIndex is the position in the navigation combo; both come from
                    // separate lookups on the same topic number.
                    targetIndex = wz.GetTopicIndex(targetNumber);
                    selectedIndex = wz.GetNavTopicsIndex(targetNumber);
                    toolStripTopics.ComboBox.SelectedIndex = selectedIndex;

                    // The answer is read from whatever textControl1 has selected once
                    // SelectISQTopic returns.
                    SelectISQTopic();
                    if (textControl1.Selection.Length > 0)
                    {
                        plainText = textControl1.Selection.Text;
                        // Removing CRLF pairs makes a selection made only of empty lines count as
                        // unanswered, so the topic is listed.
                        plainText = plainText.Replace("\r\n", "");
                    }
                    if (plainText == "")
                    {
                        try
                        {
                            // The cast expects combo items to be KeyValuePair<string, Paragraph>,
                            // and the paragraph text becomes the button caption. Add throws on a
                            // key already present, for example two review topics resolving to the
                            // same index; the catch then only restores the combo position, so that
                            // topic is not listed.
                            reviewlist.Add(targetIndex, ((KeyValuePair<string, Paragraph>)(toolStripTopics.ComboBox.SelectedItem)).Value.Text);
                        }
                        catch (Exception)
                        {
                            toolStripTopics.SelectedIndex = currentIndex;
                        }
                    }
                }
            }
            // Restored while the handler is still detached, so returning to the starting topic
            // triggers nothing.
            toolStripTopics.SelectedIndex = currentIndex;
            toolStripTopics.SelectedIndexChanged += toolStripTopics_SelectedIndexChanged;
        }

        /// <summary>
        /// Picks the review header from the button count: the resource named ...HeaderEmpty when at
        /// least one button exists, and ...HeaderNoEmpty when there are none. Because of this it
        /// must run after ReviewCreateButtons. It then fills the area with the review panel and
        /// hides the wizard panel.
        /// </summary>
        private void ReviewOpen()
        {
            if (flowReviewButtons.Controls.Count > 0)
            {
                lblReviewTitle.Text = Id.TRIZ.Shell.Properties.Resources.wzMsgReviewListHeaderEmpty;
            }
            else
            {
                lblReviewTitle.Text = Id.TRIZ.Shell.Properties.Resources.wzMsgReviewListHeaderNoEmpty;
            }
            // Docking both to Fill lets the flow panel use the whole review area, so the buttons
            // wrap across its width.
            panelReview.Dock = DockStyle.Fill;
            flowReviewButtons.Dock = DockStyle.Fill;
            
            
            // panelReview and panelBasic share the same area; after this call only the review
            // panel is visible.
            panelReview.Visible = true;
            panelBasic.Visible = false;
        }

        private void ReviewCreateButtons()
        {
            // Old buttons are cleared first, so repeated calls don't pile up buttons; new ones
            // follow the dictionary's enumeration order.
            flowReviewButtons.Controls.Clear();
            foreach (KeyValuePair<int, string> keyVal in reviewlist)
            {
                ReviewCreateButton(keyVal.Value, keyVal.Key);
            }
        }

        /// <summary>
        /// Builds one flat button whose Tag carries the topic index, which btnReviewTopic_Click
        /// reads to resume at that topic. With AutoSize on, the 300x100 size acts as a starting
        /// size that grows to fit a long caption in 16 pt text.
        /// </summary>
        private void ReviewCreateButton(string txt, int index)
        {
            Button btn = new Button();

            // The larger top margin of 15 spaces the rows apart inside the flow panel.
            btn.Margin = new Padding(5,15,5,5);
            btn.AutoSize = true;
            btn.Size = new Size(300, 100);
            btn.FlatStyle = FlatStyle.Flat;
            btn.ForeColor = Color.DarkSlateGray;
            btn.BackColor = Color.White;
            btn.Font = new Font("Segoe UI", 16);
            btn.Text = txt;
            btn.Tag = index;
            btn.Click += new System.EventHandler(this.btnReviewTopic_Click);
            flowReviewButtons.Controls.Add(btn);
        }

        /// <summary>
        /// Resumes at the topic stored in the clicked button's Tag, then swaps the wizard panel
        /// back in and focuses wz.ISQTopic. Convert.ToInt32 works because ReviewCreateButton stored
        /// an int there.
        /// </summary>
        private void ContinueQuestionnaire(object sender)
        {
            wz.CurIndex = Convert.ToInt32(((Button)sender).Tag);
            panelBasic.Visible = true;
            this.ActiveControl = wz.ISQTopic;
            panelReview.Visible = false;
        }

        /// <summary>
        /// Same panel swap without touching wz.CurIndex, so the questionnaire continues on the
        /// current topic.
        /// </summary>
        private void ContinueQuestionnaire()
        {
            panelBasic.Visible = true;
            this.ActiveControl = wz.ISQTopic;
            panelReview.Visible = false;
        }

        /// <summary>
        /// A non-negative index moves the wizard to that topic, and a negative one opens the review
        /// screen instead. buttonReview_Click passes the lookup for "99", so the outcome of that
        /// lookup decides whether the button navigates or shows the review list.
        /// </summary>
        private void SetReviewIndex(int inx)
        {
            if (inx > -1)
            {
                wz.CurIndex = inx;
            }
            else 
            {
                ShowReviewStatus();
            }
        }

        /// <summary>
        /// Runs the review steps in the order they depend on: collect entries, build buttons, then
        /// open the panel, whose header reads the button count. The progress bar is set one past
        /// the index found for "99"; for example, index 11 shows 12.
        /// </summary>
        private void ShowReviewStatus()
        {
            int inx = wz.GeIndexByValue("99");

            ReviewTopics();
            ReviewCreateButtons();
            ReviewOpen();
            if (pbar != null)
            {
                pbar.Value = inx + 1;
            }
        }

        /// <summary>
        /// Same sequence, but the bar position comes from looking up the given number as text; for
        /// example, inx 5 looks up "5".
        /// </summary>
        private void ShowReviewStatus(int inx)
        {
            int curinx = wz.GeIndexByValue(inx.ToString());

            ReviewTopics();
            ReviewCreateButtons();
            ReviewOpen();
            if (pbar != null)
            {
                pbar.Value = curinx + 1;
            }
        }

        /// <summary>
        /// Uses one enumerator over tx.Paragraphs and loops a fixed cnt times, where cnt is the
        /// paragraph count at the start. A blank paragraph is selected together with one extra
        /// character, but it is deleted only on the step whose counter equals count. The enumerator
        /// advances only past paragraphs with text, so a blank paragraph that is not deleted stays
        /// current on the following steps.
        /// </summary>
        private void RemoveEmptyParagraphs(ParagraphCollection pars, TextControl tx, int count)
        {
            ParagraphCollection.ParagraphEnumerator paragraphEnumerator = tx.Paragraphs.GetEnumerator();
            int cnt = tx.Paragraphs.Count;
            paragraphEnumerator.MoveNext(); 
            for (int i = 0; i < cnt; i++)
            {
                Paragraph par = (Paragraph)paragraphEnumerator.Current; 
                if (string.IsNullOrWhiteSpace(par.Text.Trim()))
                {
                    par.Select();
                    // One extra character takes in the paragraph's end mark, so the empty line
                    // itself goes away, not just its empty text.
                    tx.Selection.Length += 1;
                    if (i == count)
                    {
                        tx.Selection.Text = "";
                    }
                }
                else
                    paragraphEnumerator.MoveNext(); 
            }
        }

        /// <summary>
        /// Trims blank paragraphs from the end only. It walks backward from the last paragraph,
        /// deletes each blank one, and stops at the first paragraph with text. Index 0 is never
        /// examined, so a document of only blank paragraphs keeps its first one. For example, "A",
        /// "", " " loses indexes 2 and 1 and leaves "A".
        /// </summary>
        private void RemoveEmptyParagraphsTrim(ParagraphCollection pars, TextControl tx, int count)
        {
            int cnt = tx.Paragraphs.Count;
            for (int i = cnt - 1; i > 0; i--)
            {
                Paragraph par = tx.Paragraphs[i];
                if (string.IsNullOrWhiteSpace(par.Text.Trim()))
                {
                    par.Select();
                    tx.Selection.Length += 1;
                    tx.Selection.Text = "";
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Deletes every blank paragraph it meets while stepping a fixed cnt times, where cnt is
        /// the starting count. The enumerator is advanced only past paragraphs that have text.
        /// </summary>
        private void RemoveEmptyParagraphs(ParagraphCollection pars, TextControl tx)
        {
            ParagraphCollection.ParagraphEnumerator paragraphEnumerator = tx.Paragraphs.GetEnumerator();
            int cnt = tx.Paragraphs.Count; 
            paragraphEnumerator.MoveNext();
            for (int i = 0; i < cnt; i++) 
            {
                Paragraph par = (Paragraph)paragraphEnumerator.Current; 
                if (string.IsNullOrWhiteSpace(par.Text.Trim()))
                {
                    par.Select();
                    tx.Selection.Length += 1;
                    tx.Selection.Text = "";
                }
                else
                    paragraphEnumerator.MoveNext();
            }
        }

        /// <summary>
        /// Deletes the paragraph together with its end mark only when its trimmed text is blank;
        /// otherwise the document is left as it is.
        /// </summary>
        private void RemoveEmptyParagraph(Paragraph par, TextControl tx)
        {
            if (string.IsNullOrWhiteSpace(par.Text.Trim()))
            {
                par.Select();
                tx.Selection.Length += 1;
                tx.Selection.Text = "";
            }
        }

        /// <summary>
        /// Removes the current topic from textControl1. LoadISQTopic copies the topic into
        /// textControl2, and the IDs of the fields found there select the matching fields to remove
        /// from textControl1. Then textControl1's current selection is replaced with empty text.
        /// The method returns true only when this whole path ran, and false when LoadISQTopic
        /// returns false or anything throws.
        /// </summary>
        private bool DeleteOneTopicSelection()
        {
            bool cancel = false;
            TextField tf = null;
            List<string> fieldsId = new List<string>();
            
            try
            {
                
                if (LoadISQTopic(textControl1, ref textControl2))
                {
                    
                    fieldsId = GetTextFieldsID(textControl2);
                    
                    if (fieldsId.Count > 0)
                    {
                        for (int i = 0; i < fieldsId.Count; i++)
                        {
                            // An ID without a matching field in textControl1 yields null and is
                            // skipped.
                            tf = GetTextFieldById(fieldsId[i], textControl1);
                            if (tf != null)
                            {
                                textControl1.TextFields.Remove(tf);
                            }
                        }
                    }
                    textControl1.Selection.Text = "";
                    cancel = true;
                }
            }
            catch (Exception ex)
            {
                cancel = false;
            }

            return cancel;
        }

        /// <summary>
        /// Reports whether the topic editor differs from storagetopic. It saves wz.ISQTopic as
        /// plain text and converts storagetopic from RTF to plain text through textControl2, then
        /// compares both after trimming. As a result, formatting-only edits and leading or trailing
        /// whitespace do not count as changes. storagetopic is replaced by its plain-text form.
        /// </summary>
        private bool GetDirtyTopic()
        {
            bool res = false;
            string rtfStorage = string.Empty;

            wz.ISQTopic.Save(out rtfStorage, TXTextControl.StringStreamType.PlainText);
            storagetopic = GetPlainTextFromRTF(textControl2, storagetopic);
            
            if (rtfStorage.Trim() != storagetopic.Trim())
            {
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Converts by round trip through the given control: load the input as RTF, then save as
        /// plain text. Any load or save failure gives an empty string. The control's content is
        /// replaced, so callers pass a scratch control such as textControl2.
        /// </summary>
        private string GetPlainTextFromRTF(TextControl txcontrol, string rtfcode)
        {
            string plainText = "";
            try
            {
                txcontrol.Load(rtfcode, TXTextControl.StringStreamType.RichTextFormat);
                txcontrol.Save(out plainText, TXTextControl.StringStreamType.PlainText);
            }
            catch (Exception)
            {
                plainText = "";
            }
            return plainText;
        }

        private void InitTextControl()
        {
            InitIdeaTextField();
            InitLinkTextField();
            InitContextMenuText();
            InitDiagramHandler();
            InitDirectTextField();
        }

        /// <summary>
        /// Holds the three root attributes of a questionnaire XML file; GetWZConfigTitle sets all
        /// three to empty strings whenever reading fails.
        /// </summary>
        private class WizardQuestionnaire
        {
            public string Product
            {
                set; get;
            }

            public string TitleShort
            {
                set; get;
            }

            public string Title
            {
                set; get;
            }
        }

        /// <summary>
        /// Reads the id, short and title attributes of the first root element named "topics".
        /// Several cases give three empty strings instead of an exception: a missing file,
        /// unparsable XML, no such element (nodes[0] is null, so reading Attributes throws), or a
        /// missing attribute (its Value read throws).
        /// </summary>
        private WizardQuestionnaire GetWZConfigTitle(string path)
        {
            WizardQuestionnaire wq = new WizardQuestionnaire
            {
                Product = "",
                Title = "",
                TitleShort = ""
            };

            XmlNode node = null;
            XmlDocument doc = null;
            XmlNodeList nodes = null;

            try
            {
                if (File.Exists(path))
                {
                    doc = new XmlDocument();
                    doc.Load(path);
                    nodes = doc.SelectNodes("topics");

                    node = nodes[0];

                    wq.Product = node.Attributes["id"].Value;
                    wq.TitleShort = node.Attributes["short"].Value;
                    wq.Title = node.Attributes["title"].Value;
                }
                else
                {
                    wq.Product = "";
                    wq.TitleShort = "";
                    wq.Title = "";
                }
            }
            catch (Exception e)
            {
                wq.Product = "";
                wq.TitleShort = "";
                wq.Title = "";
            }

            return wq;
        }

        /// <summary>
        /// Hides panelBasic while it changes the children, then shows it again, so the changes
        /// appear together. Every direct child except panBasicHeader gets the requested visibility.
        /// Inside the header only lblISQHeader is touched, and it is always made visible whatever
        /// visible is.
        /// </summary>
        private void ViewBasePanelControls(bool visible)
        {
            panelBasic.Visible = false;
            foreach (object ctrl in panelBasic.Controls)
            {
                if (ctrl is Control)
                {
                    if (((Control)ctrl).Name != "panBasicHeader")
                    {
                        ((Control)ctrl).Visible = visible;
                    }
                    else
                    {
                        foreach (object ctrl2 in ((Control)ctrl).Controls)
                        {
                            if (((Control)ctrl2).Name == "lblISQHeader")
                            {
                                ((Control)ctrl2).Visible = true;
                                break;
                            }
                        }
                    }
                }
            }
            panelBasic.Visible = true;
        }

        private void SwapFooterControls(bool review)
        {
        }

        /// <summary>
        /// Draws a dark gray frame around cmbTopics, starting 3 pixels up and left, with width and
        /// height grown by 3; a 120x21 combo gets a 123x24 rectangle at (X-3, Y-3). Nothing is
        /// drawn while the combo is hidden.
        /// </summary>
        private void panBasicFooter_Paint(object sender, PaintEventArgs e)
        {
            if (cmbTopics.Visible)
            {
                Pen borderPen = new Pen(Color.DarkGray);
                Graphics g = e.Graphics;
                int rectDelta = 3;
                g.DrawRectangle(borderPen,
                new Rectangle(cmbTopics.Location.X - rectDelta,
                    cmbTopics.Location.Y - rectDelta,
                    cmbTopics.Width + rectDelta,
                    cmbTopics.Height + rectDelta));
            }
        }

        /// <summary>
        /// Runs on every resize, but touches cmbStudies only after a project is loaded and while
        /// panelBasic is visible.
        /// </summary>
        private void panelBasic_Resize(object sender, EventArgs e)
        {
            if (projectLoaded)
            {
                if (panelBasic.Visible)
                {
                    cmbStudies.SelectionLength = 0; //fix selection bug
                }
            }
        }

        /// <summary>
        /// Same frame around cmbTopics, painted on the review footer.
        /// </summary>
        private void panReviewFooter_Paint(object sender, PaintEventArgs e)
        {
            if (cmbTopics.Visible)
            {
                Pen borderPen = new Pen(Color.DarkGray);
                Graphics g = e.Graphics;
                int rectDelta = 3;
                g.DrawRectangle(borderPen,
                new Rectangle(cmbTopics.Location.X - rectDelta,
                    cmbTopics.Location.Y - rectDelta,
                    cmbTopics.Width + rectDelta,
                    cmbTopics.Height + rectDelta));
            }
        }
        
        /// <summary>
        /// InitSplitDistance runs only on the first time panelPro becomes visible. panelProShown
        /// then stays true, so later show or hide cycles don't reset the split.
        /// </summary>
        private void panelPro_VisibleChanged(object sender, EventArgs e)
        {
            if (panelPro.Visible)
            {
                if (!panelProShown)
                {
                    InitSplitDistance();
                    panelProShown = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu on every press from textControl1's diagram fields, adding one item per
        /// diagram with a non-blank name attribute; each item's Tag holds its field. With no such
        /// diagram, a tooltip is shown beside wz.ButtonListPF for 3000 ms instead of the menu.
        /// </summary>
        private void ButtonListPF_MouseDown(object sender, MouseEventArgs e)
        {
            Rectangle rect = contextMenu_PF.ClientRectangle;
            string txt = string.Empty;
            
            contextMenu_PF.Items.Clear();
            foreach (TextField tf in textControl1.TextFields)
            {
                if (GetTextFieldType(tf) == "diagram")
                {
                    txt = diagramField.GetTextFieldAttribValue(tf, "name");
                    if (txt.Trim() != "")
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(txt);
                        item.Tag = tf;
                        item.Click += mnuitem_Click;
                        contextMenu_PF.Items.Add(item);
                    }
                }
            }

            if (contextMenu_PF.Items.Count > 0)
            {
                // The position is relative to btnListPF: the menu's client-rectangle origin
                // shifted down by the button height, which places it just under the button.
                contextMenu_PF.Show(btnListPF, new Point(rect.X, (rect.Y + btnListPF.Height)));
            }
            else
            {
                Rectangle btn = wz.ButtonListPF.ClientRectangle;
                toolTip1.Show(Id.TRIZ.Shell.Properties.Resources.wzMsgPfListNoDiagrams, wz.ButtonListPF, new Point(btn.X + wz.ButtonListPF.Width, btn.Y + wz.ButtonListPF.Height), 3000);
            }   
        }

        private void mnuitem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;
            TextField tf = (TextField)itm.Tag;
            // The diagram is opened by the id attribute of the field the menu item carries.
            launcher.Show(BaseTextField.GetTextFieldAttrValue(tf, "id"));
        }

        private void buttonPF_Click(object sender, EventArgs e)
        {
            SaveOneTopic();
            CreateDiagram();
        }

        private void LinkPFOpen_Click(object sender, EventArgs e)
        {
            OpenPF();
        }

        private void buttonReview_Click(object sender, EventArgs e)
        {
            // Goes to the topic found for "99" when the lookup gives a non-negative index;
            // otherwise SetReviewIndex opens the review screen.
            SetReviewIndex(wz.GeIndexByValue("99"));
        }

        private void buttonIdea_Click(object sender, EventArgs e)
        {
            OpenIdealist();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The clicked control's Tag must hold the help context key, because a null Tag throws
            // on ToString; "panelBasic" is passed as the source name.
            control_HelpContextRequested(this, new HelpContextEventArgs(((Control)sender).Tag.ToString(), "panelBasic"));
        }

        /// <summary>
        /// Creates the chat on first use. If text is selected in the topic editor, the chat opens
        /// prefilled with it; otherwise it opens empty. When the field from TextFields.GetItem() on
        /// the active control is a direction field, numbering is stripped from the text first, and
        /// the text is trimmed either way.
        /// </summary>
        private void buttonAI_Click(object sender, EventArgs e)
        {
            if (chat == null)
            {
                InitChat();
            }
            if (wz.ISQTopic.Selection.Length > 0)
            {
                string pltxt = wz.ISQTopic.Selection.Text;
               
                TextField tf = GetActiveTextControl().TextFields.GetItem();
                if (tf != null)
                {
                    string tfType = GetTextFieldType(tf);
                    if (tfType == "direction")
                    {
                        pltxt = GetNoNumberingPlainText(pltxt);
                    }
                }
                
                chat.ShowForm(pltxt.Trim());
            }
            else
            {
                chat.ShowForm();
            }
        }
        
        private void ContextMenu_Text_AI_Click(object sender, EventArgs e)
        {
            // A chat is created and shown only when FindOpenForms finds no open form of that name;
            // an open one is left as it is.
            if (!FindOpenForms("frmChatGPT"))
            {
                InitChat();
                ShowChat();
            }
        }

        private void WizardPanelMenuItem_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor marks the wizard menu item as clickable while the mouse is over it.
            System.Windows.Forms.Cursor.Current = Cursors.Hand;
        }

        private void tsISQNavigator_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void tsBtnISQNext_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnISQPrev_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnISQSave_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnISQFirst_Click(object sender, EventArgs e)
        {
        }

        private void tsBtnISQLast_Click(object sender, EventArgs e)
        {
        }
        
        private void buttonBack_Click(object sender, EventArgs e)
        {
            TopicSelectPrev();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            TopicSelectNext();
        }

        /// <summary>
        /// Closes the wizard and clears the topic editor. basicView is turned off only when the
        /// sender is an ISQwizard whose LinkExit is named lnkExit. Any exception is shown in a
        /// topmost message box and not passed on.
        /// </summary>
        private void wz_ISQWizardClosed(object sender, EventArgs e)
        {
            try
            {
                CloseISQWizard();
                ClearISQTopic();

                if (sender is ISQwizard)
                {
                    if(((ISQwizard)sender).LinkExit.Name == "lnkExit")
                    {
                        basicView = false;
                    }
                }
            }
            catch (Exception e1)
            {
                Id.Core.IdObjects.TopMostMessageBox.Show(e1.Message, e1.Source);
            }
        }

        private void wz_ISQWizardTopicClosed(object sender, ISQWizardEventArgs e)
        {
        }

        private void wz_ISQWizardTopicClosing(object sender, ISQWizardEventArgs e)
        {
            // Saves before the wizard leaves a topic, so edits made in it are kept.
            SaveOneTopic();
        }

        private void wz_ISQWizardTopicLoaded(object sender, ISQWizardEventArgs e)
        {
            
        }

        private void wz_ISQWizardTopicHyperLinkInfoClicked(object sender, ISQWizardEventArgs e)
        {
            // Path.Combine joins rootDirPrefix with the event's relative Url, for example prefix
            // plus "a\page.htm"; a rooted Url replaces the prefix entirely. The page opens in the
            // single shared browser form, which is then kept on top.
            string url = Path.Combine(rootDirPrefix, e.Url);
            frmBrowser.Instance.FormClosed += new FormClosedEventHandler(frmBrowser_FormClosed);
            frmBrowser.Instance.ShowForm(sizeBrowser, locationBrowser, url, url, true, false);
            frmBrowser.Instance.TopMost = true;
        }

        private void wz_ISQWizardTopicSelected(object sender, ISQWizardEventArgs e)
        {
            // Only the wizard view shows its panel; a topic selected while the document is shown
            // (as on a template switch) leaves the panel hidden.
            if (!panelBasic.Visible && e.BasicView)
            {
                panelBasic.Visible = true;
                panelReview.Visible = false;
            }
            // Keeps the toolbar combo in step with the wizard; the selection handler is not
            // detached here, so a changed index runs it.
            toolStripTopics.SelectedIndex = e.Index;
            if (wz != null)
            {
                wzcurindex = wz.CurIndex;
                if (pbar != null)
                {
                    // The bar is one-based against the zero-based topic index, so topic 0 shows 1.
                    // ProgressBar throws when the value exceeds its Maximum.
                    pbar.Value = wzcurindex + 1;
                }
                
                // The browser follows the wizard only while it is open; a hidden browser is not
                // navigated.
                if (frmBrowser.Instance.Visible)
                {
                    frmBrowser.Instance.Navigate(Path.Combine(rootDirPrefix, e.Url), true);
                }
            }
        }

        /// <summary>
        /// Pushes the HTML into the panel child named "browser", which must be a WebBrowser or the
        /// cast throws; the HTML is set even when hiding. The browser is then docked to fill the
        /// panel and brought in front of the other children when shown, or sent behind them when
        /// hidden.
        /// </summary>
        private void ViewBasePanelWEBBrowserUpdate(bool visible, string html)
        {
            ((WebBrowser)panelBasic.Controls["browser"]).DocumentText = html;
            panelBasic.Controls["browser"].Visible = visible;

            if (panelBasic.Controls["browser"].Dock != DockStyle.Fill)
            {
                panelBasic.Controls["browser"].Dock = DockStyle.Fill;
            }

            if (panelBasic.Controls["browser"].Visible)
            {
                panelBasic.Controls["browser"].BringToFront();
            }
            else
            {
                panelBasic.Controls["browser"].SendToBack();
            }
        }

        private void wz_ISQWizardBeforeTopicSelected(object sender, EventArgs e)
        {
            // Saves the current topic before the wizard switches topics; with no topics loaded,
            // saving is skipped.
            if (wz.Topics.Count > 0)
            {
                SaveOneTopic();
            }
        }

        private void btnISQCenter_Click(object sender, EventArgs e)
        {
            // Toggles centering based on the current state of wz.ISQTopic's input format, then
            // gives focus back to textControlTopic so typing continues in the editor.
            AlignTextCenter(!(bool)wz.ISQTopic.InputFormat.Centered);
            textControlTopic.Focus();
        }

        private void btnISQBullet_Click(object sender, EventArgs e)
        {
            // A null BulletCharacter means no bullet at the input position, so SetBulletChar(1)
            // turns bullets on and SetBulletChar(0) turns them off; Ctrl+Shift+L uses the same
            // rule.
            if (textControlTopic.InputFormat.BulletCharacter == null)
            {
                SetBulletChar(1);
            }
            else
            {
                SetBulletChar(0);
            }
            textControlTopic.Focus();
        }

        private void btnISQIndent_Click(object sender, EventArgs e)
        {
            // Uses the same 216 step as Ctrl+M in ISQTopic_KeyDown; Ctrl+Shift+M outdents by it.
            FormatIndent(216);
            textControlTopic.Focus();
        }
              
        private void btnISQBold_Click(object sender, EventArgs e)
        {
            // Style toggles are skipped while FieldProtected is set, but focus returns to the
            // editor either way; the italic and underline buttons follow the same rule.
            if (!FieldProtected)
            {
                wz.ISQTopic.InputFormat.Bold = !wz.ISQTopic.InputFormat.Bold;
            }
            textControlTopic.Focus();
        }

        private void btnISQItalic_Click(object sender, EventArgs e)
        {
            if (!FieldProtected)
            {
                wz.ISQTopic.InputFormat.Italic = !wz.ISQTopic.InputFormat.Italic;
            }
            textControlTopic.Focus();
        }

        private void btnISQUnderline_Click(object sender, EventArgs e)
        {
            if (!FieldProtected)
            {
                wz.ISQTopic.InputFormat.Underline = !wz.ISQTopic.InputFormat.Underline;
            }
            textControlTopic.Focus();
        }

        private void btnISQUndo_Click(object sender, EventArgs e)
        {
            // Undo and redo use the shared helpers that Ctrl+Z and Ctrl+Y also call.
            Undo();
            textControlTopic.Focus();
        }

        private void btnISQRedo_Click(object sender, EventArgs e)
        {
            Redo();
            textControlTopic.Focus();
        }

        private void textControlTopic_Zoomed(object sender, EventArgs e)
        {
            // ZoomFactorFix runs first. In normal layout, every zoom except the first changes the
            // active control's width by +1 then -1, leaving its size the same; the first zoom only
            // clears firstZoom. The zoom label and trackbar are updated only outside the basic
            // view, and trackBar1.Value throws if the zoom factor is outside the trackbar's range.
            ZoomFactorFix();
            if (GetActiveTextControl().ViewMode == ViewMode.NormalLayout)
            {
                if (!firstZoom)
                {
                    GetActiveTextControl().Width += 1;
                    GetActiveTextControl().Width -= 1;
                }
                else
                {
                    firstZoom = false;
                }
            }
            if (!basicView)
            {
                lblZoom.Text = GetActiveTextControl().ZoomFactor.ToString() + "%";
                trackBar1.Value = GetActiveTextControl().ZoomFactor;
            }
        }

        private void textControlTopic_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key press resets the saved selection point and positionFlag, hides formPopUp
            // and records whether Ctrl is held. It also disables ribBtnObjRef unless the input is
            // in a direction field. All of this happens before HandleKeys runs.
            curSelection = new Point();
            formPopUp.Visible = false;
            positionFlag = false;
            ctrlFlag = e.Control;

            if (GetTextFieldType() != "direction") ribBtnObjRef.Enabled = false;

            HandleKeys(e);

            // Key_Down runs only when the caret is in column 0.
            if (GetActiveTextControl().InputPosition.Column == 0)
            {
                Key_Down(e);
            }
        }

        private void ISQTopic_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress starts false. With Ctrl held, any key not listed in the switch is
            // suppressed, so unlisted Ctrl combinations type nothing. Ctrl+I, Ctrl+M and
            // Ctrl+Shift+N also suppress after acting. Paste, copy and cut are routed to the
            // shared helpers and marked handled.
            e.SuppressKeyPress = false;

            if (e.Control == true)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        wz.ISQTopic.SelectAll();
                        break;
                    case Keys.Z:
                        Undo();
                        break;
                    case Keys.Y:
                        Redo();
                        break;
                    case Keys.V:
                        Paste();
                        e.Handled = true;
                        break;
                    case Keys.C:
                        Copy();
                        e.Handled = true;
                        break;
                    case Keys.X:
                        Cut();
                        e.Handled = true;
                        break;
                    case Keys.B:
                        if (!FieldProtected)
                        {
                            wz.ISQTopic.InputFormat.Bold = !wz.ISQTopic.InputFormat.Bold;
                        }
                        break;
                    case Keys.I:
                        e.SuppressKeyPress = true;
                        if (!FieldProtected)
                        {
                            wz.ISQTopic.InputFormat.Italic = !wz.ISQTopic.InputFormat.Italic;
                        }
                        break;
                    case Keys.U:
                        if (!FieldProtected)
                        {
                            wz.ISQTopic.InputFormat.Underline = !wz.ISQTopic.InputFormat.Underline;
                        }
                        break;
                    case Keys.L:
                        // Ctrl+Shift+L toggles bullets the same way as the bullet button; plain
                        // Ctrl+L toggles left alignment from the current state.
                        if (e.Shift)
                        {
                            if (textControlTopic.InputFormat.BulletCharacter == null)
                            {
                                SetBulletChar(1);
                            }
                            else
                            {
                                SetBulletChar(0);
                            }
                        }
                        else
                        {
                            AlignTextLeft(!(bool)wz.ISQTopic.InputFormat.LeftAligned);
                        }
                        break;
                    case Keys.E:
                        AlignTextCenter(!(bool)wz.ISQTopic.InputFormat.Centered);
                        break;
                    case Keys.M:
                        e.SuppressKeyPress = true;
                        if (e.Shift)
                        {
                            FormatOutdent(216);
                        }
                        else
                        {
                            FormatIndent(216);
                        }
                        break;
                    // Ctrl+Shift+N always removes bullets through SetBulletChar(0); plain Ctrl+N
                    // changes no formatting.
                    case Keys.N:
                        if (e.Shift)
                        {
                            e.SuppressKeyPress = true;
                            SetBulletChar(0);
                        }
                        break;
                    default:
                        e.SuppressKeyPress = true;
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        {
                            //check and remove diagram fields
                            if (GetTextFieldType() == "diagram")
                            {
                                // cancel starts true and is passed by reference. The topic is
                                // saved at once only when DeleteDiagram leaves it false and the
                                // basic view is active.
                                bool cancel = true;
                                DeleteDiagram(ref cancel, false);
                                if (!cancel)
                                {
                                    if (basicView)
                                    {
                                        SaveOneTopic();
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnReviewTopic_Click(object sender, EventArgs e)
        {
            ContinueQuestionnaire(sender);
        }

        /// <summary>
        /// Encrypts with DES in the provider's default CBC mode with PKCS7 padding. The same eight
        /// ASCII bytes serve as key and IV and are also kept in Bytes. The text is written through
        /// a StreamWriter, which uses UTF-8 by default, and the result is returned as Base64. Null
        /// or empty input throws ArgumentNullException.
        /// </summary>
        private string Encrypt(string originalString)
        {
            if (String.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException
                       ("originalString");
            }

            Bytes = Encoding.ASCII.GetBytes("ZeroCool");
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();

            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                cryptoProvider.CreateEncryptor(Bytes, Bytes), CryptoStreamMode.Write);

            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // FlushFinalBlock writes the padded last block; without it the trailing bytes would be
            // missing from the output.
            cryptoStream.FlushFinalBlock();
            writer.Flush();

            // GetBuffer can be longer than the data written, so only memoryStream.Length bytes are
            // encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        /// <summary>
        /// Reverses Encrypt with the same key and IV. Any failure, including empty input, bad
        /// Base64 or bad padding, returns the input unchanged, so text that was never encrypted
        /// comes back as it is.
        /// </summary>
        private string Decrypt(string decryptedString)
        {
            string res = "";
            try
            {

                if (String.IsNullOrEmpty(decryptedString))
                {
                    throw new ArgumentNullException
                           ("decryptedString");
                }

                Bytes = Encoding.ASCII.GetBytes("ZeroCool");
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(decryptedString));

                CryptoStream cryptoStream = new CryptoStream(memoryStream,
                    cryptoProvider.CreateDecryptor(Bytes, Bytes), CryptoStreamMode.Read);

                StreamReader reader = new StreamReader(cryptoStream);

                res = reader.ReadToEnd();
            }
            catch (Exception)
            {
                res = decryptedString;
            }
            return res;
        }

        /// <summary>
        /// Uses the first eight characters of strEncrKey, as UTF-8 bytes, for the key with a fixed
        /// IV, and DES-encrypts the UTF-8 text to Base64. A key shorter than eight characters makes
        /// Substring throw. Non-ASCII characters give more than eight key bytes, which DES rejects.
        /// Any failure returns a message string containing the input instead of throwing.
        /// </summary>
        private string EncryptString(string strText, string strEncrKey)
        {
            byte[] byKey = new byte[] { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            try
            {
                byKey = System.Text.Encoding.UTF8.GetBytes(strEncrKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(strText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception ex)
            {
                return "Error Occured while Encrypting the '" + strText + "'";
            }
        }

        /// <summary>
        /// Mirrors EncryptString with the same key rule and IV, decrypting through a write-mode
        /// CryptoStream into a memory stream. A wrong key, bad Base64 or bad padding returns a
        /// message string containing the input.
        /// </summary>
        private string DecryptString(string strText, string sDecrKey)
        {
            byte[] byKey = new byte[] { };
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            byte[] inputByteArray = new byte[strText.Length + 1];
            try
            {
                byKey = System.Text.Encoding.UTF8.GetBytes(sDecrKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                inputByteArray = Convert.FromBase64String(strText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                Encoding encoding = Encoding.UTF8;
                return encoding.GetString(ms.ToArray());
            }
            catch (Exception ex)
            {
                return "Error Occured while Decrypting the '" + strText + "'";
            }
        }

        /// <summary>
        /// Starts a repeating WinForms timer that calls UpdateStatusLic every value times minute
        /// milliseconds. A product below 1, for example value 0, makes the Interval setter throw
        /// ArgumentOutOfRangeException before the timer starts.
        /// </summary>
        private void InitLicStatus(int value)
        {
            timerLicStatus = new System.Windows.Forms.Timer();
            timerLicStatus.Tick += new EventHandler(Timer_LicenseStatus);
            timerLicStatus.Interval = (value * minute);
            timerLicStatus.Start();
        }

        private void Timer_LicenseStatus(object sender, EventArgs e)
        {
            UpdateStatusLic();
        }

        private void ribBtnObjTopicDelete_Click(object sender, EventArgs e)
        {
            nav.RemoveTopic();
        }
    }
}
