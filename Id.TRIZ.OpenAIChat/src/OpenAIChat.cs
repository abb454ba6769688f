/*
 * Keeps the settings of a chat window for an OpenAI model and moves them between that window and
 * its host. Each ShowForm builds a new frmChatGPT, copies into it the stored key, user id,
 * sampling values, model, effort, retrieval options and saved HTML, and wires its events. Closing
 * the window copies the edited values back and raises OpenAISettingsSaved. The window is held in
 * form, which is null while none is open, and members that use form directly need an open window.
 * Model choices come from two string collections that are turned into position-keyed maps and
 * bound to a group combo box, which drives the model combo box. A Searcher built by InitSearcher
 * manages the index used when retrieval is checked, and key changes, help requests, link clicks
 * and request starts are passed on to the host as events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Collections.Specialized;
using Id.TRIZ.OpenAIChat.Properties;
using Id.Core.LiteBrowser;
using Id.Core.OpenAI;
using Id.Core.HelpContext;
using Id.TRIZ.Searcher;

namespace Id.TRIZ.OpenAIChat
{
    public class OpenAIChat
    {
        /// <summary>
        /// Given to each new window and sent with OpenAISettingsSaved. A key entered in the window
        /// never changes it here, because a new key only goes out through
        /// OpenAIChatSettigsKeyChanged.
        /// </summary>
        private string apikey;
        /// <summary>
        /// This array and searchRootDirs below are searchExcludeDir and searchRootDir split on '|',
        /// so "docs|help" gives {"docs", "help"}. InitSearcher hands them to the Searcher.
        /// </summary>
        private string[] searchExcludeDirs;
        private string[] searchRootDirs;
        private string productId;
        /// <summary>
        /// Becomes "1" or "2" in SetPromptID, depending on the retrieval check box.
        /// </summary>
        private string promptid;
        private StringCollection modelsReasoning;
        private StringCollection modelsQuick;
        /// <summary>
        /// Position-keyed copies of modelsQuick and modelsReasoning, rebuilt each time those
        /// collections are set.
        /// </summary>
        private Dictionary<Int32, string> quickModelItems;
        private Dictionary<Int32, string> reasoningModelItems;

        /// <summary>
        /// Kept as text. airandom and aitop are read as invariant-culture decimals, and aimaxtokens
        /// as a number, only when a window opens in InitAIChatAttr.
        /// </summary>
        private string aiuserid = "";
        private string airandom = "";
        private string aitop = "";
        private string aimaxtokens = "";
        private string aimodel = "";
        private string aieffort = "";
        private string aiquestion = "";
        private string aianswer = "";
        private bool airagshow = false;
        private int airagmaxdocuments = 0;
        /// <summary>
        /// Refreshed on each read of Visible.
        /// </summary>
        private bool visible = false;

        /// <summary>
        /// Paths as passed to InitSearcher, also handed to each new window.
        /// </summary>
        private string searchIndex = "";
        private string searchRootDir = "";
        private string searchExcludeDir = "";

        /// <summary>
        /// Null until InitSearcher runs. The retrieval check box and the build button use it
        /// without a null check, so InitSearcher has to come first.
        /// </summary>
        private Id.TRIZ.Searcher.Searcher searcher = null;

        /// <summary>
        /// The open chat window or null. It is set by InitForm and cleared in form_FormClosed once
        /// that window has closed.
        /// </summary>
        private frmChatGPT form = null;
        /// <summary>
        /// Group name from the resources, mapped to that group's position-keyed models. This is the
        /// data source of cmbModelType.
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> groupItems = new Dictionary<string, Dictionary<int, string>>();
        private Dictionary<string, int> MaxTokenLimits = new Dictionary<string, int>();

        public event OpenAIChatEventHandler OpenAIChatSettigsKeyChanged;
        public event OpenAISettingsSavedEventHandler OpenAISettingsSaved;
        public event HelpContextHandler HelpContextRequested;
        public event OpenAIHtmlElementHandler OpenAIResponseDocumentHtmlHyperlinkClicked;
        public event EventHandler RequestStarted;
        /// <summary>
        /// HTML loaded into each new window's browser and replaced by that browser's DocumentText
        /// when the window closes, so the shown conversation carries over from one window to the
        /// next.
        /// </summary>
        private string browserHistory = "<html><body></body></html>";

        /// <summary>
        /// Leaves apikey null and every other setting at its initializer, so the properties have to
        /// set them before ShowForm.
        /// </summary>
        public OpenAIChat()
        {
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 4096);
        }

        public OpenAIChat(string apikey)
        {
            this.apikey = apikey;
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 2048);
        }

        /// <summary>
        /// Settings not taken here keep their field initializers. The strings are stored unparsed.
        /// </summary>
        public OpenAIChat(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 4096);
        }

        public OpenAIChat(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string aitop)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 4096);
        }

        public OpenAIChat(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string aitop, string aieffort)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.aieffort = aieffort;
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 4096);
        }

        public OpenAIChat(string apikey, string aiuserid, string airandom, string aimaxtokens, string aimodel, string aitop, string aieffort, string productid)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.aieffort = aieffort;
            this.productId = productid;
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 4096);
        }

        /// <summary>
        /// The only constructor that also sets the retrieval options; the others leave airagshow
        /// false and airagmaxdocuments 0.
        /// </summary>
        public OpenAIChat(
            string apikey, 
            string aiuserid, 
            string airandom, 
            string aimaxtokens, 
            string aimodel, 
            string aitop, 
            string aieffort, 
            string productid, 
            bool airagshow,
            int airagmaxdocuments)
        {
            this.apikey = apikey;
            this.aiuserid = aiuserid;
            this.airandom = airandom;
            this.aitop = aitop;
            this.aimaxtokens = aimaxtokens;
            this.aimodel = aimodel;
            this.aieffort = aieffort;
            this.productId = productid;
            this.airagmaxdocuments = airagmaxdocuments;
            this.airagshow = airagshow;
            MaxTokenLimits.Add("gpt-3.5-turbo", 2048);
            MaxTokenLimits.Add("gpt-4", 4096);
        }

        /// <summary>
        /// Runs after the window has closed. SaveSettings reads that window's controls, so it must
        /// run before form is set to null.
        /// </summary>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (form != null)
            {
                // Save settings
                this.SaveSettings();
                // Dispose           
                form = null;
            }
        }

        /// <summary>
        /// Copies the window's current values into the fields, then raises OpenAISettingsSaved with
        /// them. Temperature, top p and max tokens are taken as text from text boxes. The numeric
        /// up-down value is a decimal that Convert.ToInt32 rounds to the nearest even number, so
        /// 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private void SaveSettings()
        {
            // Save settings to class
            this.aiuserid = form.txtUserID.Text;
            this.airandom = form.txtTemperature.Text;
            this.aitop = form.txtTopP.Text;
            this.aimaxtokens = form.txtMaxTokens.Text;
            this.aimodel = form.cbModel.Text;
            this.aieffort = form.GetEffortValue();
            this.airagmaxdocuments = Convert.ToInt32(form.numMaxDocs.Value);
            this.browserHistory = form.webBrowser.DocumentText;
            // Inform 
            OnOpenAISettingsSaved();
        }

        /// <summary>
        /// Asks for a new key. Only a non-empty entry confirmed with OK is passed on, and apikey is
        /// left unchanged here.
        /// </summary>
        private void btnChangeKey_Click(object sender, EventArgs e)
        {
            string key = "";
            if (InputBox("Settings", Resources.aiMsgEnterAPI, ref key) == DialogResult.OK)
            {
                if (key != "")
                {
                    OnOpenAIChatSettigsKeyChanged(key);                   
                }
                else
                {
                    // A new TopMost form owns the message box, which keeps it above the chat
                    // window.
                    MessageBox.Show(new Form() { TopMost = true }, Resources.aiMsgKeyEmpty);
                }
            }
        }

        private void OnOpenAIChatSettigsKeyChanged(string key)
        {
            if (OpenAIChatSettigsKeyChanged != null)
            {
                OpenAIChatSettigsKeyChanged(this, new OpenAIChatEventArgs(key));
            }
        }

        /// <summary>
        /// Sends the stored settings, including browserHistory. productId and airagshow are not
        /// part of the arguments.
        /// </summary>
        private void OnOpenAISettingsSaved()
        {
            if (OpenAISettingsSaved != null)
            {
                OpenAISettingsSaved(this, new OpenAIChatEventArgs(apikey, aiuserid, airandom, aimaxtokens, aimodel, aitop, aieffort, airagmaxdocuments, browserHistory));
            }
        }

        /// <summary>
        /// The link's Tag becomes the help topic and its Name the item name, so the link needs a
        /// Tag because ToString is called on it. Unlike form_HelpContextRequested, this passes the
        /// link itself as sender.
        /// </summary>
        private void lnkAPIKey_Click(object sender, EventArgs e)
        {
            if (HelpContextRequested != null)
            {
                Control lnk = (Control)sender;
                HelpContextRequested(sender, new HelpContextEventArgs(lnk.Tag.ToString(), lnk.Name));
            }
        }

        /// <summary>
        /// Raises the window's help request again, with this object as sender and the same topic
        /// and name.
        /// </summary>
        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, new HelpContextEventArgs(e.Topic, e.Name));
            }
        }

        private void form_BeforeRequestStarted(object sender, EventArgs e)
        {
            OnRequestStarted(e);
        }

        private void searcher_SearchFinished(object sender, SearchHandlerEventArgs e)
        {
            if (e.Error != "")
            {
            }
            else
            {
            }
        }

        private void searcher_BuildIndexFinished(object sender, BuildIndexHandlerEventArgs e)
        {
            // form is null when the window was closed from its title bar during the build.
            if (form != null)
            {
                form.lblStatus.Text = e.Status;
                // Turns back on the controls that were turned off at BuildIndexStarted.
                BuildIndexControlsUpdate(true);
            }
        }

        /// <summary>
        /// Uses form without a null check, so a build has to start while a window is open; the
        /// build button and the retrieval check box that start one are on that window.
        /// </summary>
        private void searcher_BuildIndexStarted(object sender, EventArgs e)
        {
           BuildIndexControlsUpdate(false);
        }

        private void searcher_BuildIndexProcess(object sender, BuildIndexHandlerEventArgs e)
        {
            if (form != null)
            {
                // Shows the resource prefix, then the searcher's status text.
                form.lblStatus.Text = Resources.indexBuildMsgStatus + " " + e.Status;
            }
            // Pumps messages so the status label repaints while the index builds; the controls
            // disabled at BuildIndexStarted cannot be clicked again during this pump, but the
            // title bar can still close the window, which clears form.
            Application.DoEvents();

        }

        /// <summary>
        /// SetAIModels rebinds cbModel to the picked group and reselects the saved model if the
        /// group holds it. After that, the first model is selected, and that choice stands when the
        /// list has two or more entries.
        /// </summary>
        private void cmbModelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAIModels();
            // Select first item in the list            
            SetSelectedIndexWithEvent(0);
        }

        /// <summary>
        /// Setting -1 first makes the ComboBox raise SelectedIndexChanged even when inx is already
        /// selected. Nothing changes when the list has one item or none, or when inx is past the
        /// last index, for example inx 3 with three items.
        /// </summary>
        private void SetSelectedIndexWithEvent(int inx) 
        {
            if (form.cbModel.Items.Count > 1) // Bug in ComboBox, tab navigation problem
            {
                if (inx <= (form.cbModel.Items.Count - 1))
                {
                    form.cbModel.SelectedIndex = -1;
                    form.cbModel.SelectedIndex = inx;
                }
            }
        }

        /// <summary>
        /// Only a change to checked is handled. If the index check fails, the user either builds
        /// the index now or the box is unchecked. Unchecking raises this handler again, which then
        /// does nothing.
        /// </summary>
        private void chkRag_CheckStateChanged(object sender, EventArgs e)
        {
            if (form.chkRag.Checked)
            {
                if (!searcher.CheckIndex())
                {
                    // The resource text marks line breaks with "~".
                    DialogResult ret = MessageBox.Show(Resources.indexBuildMsg1.Replace("~", Environment.NewLine), Resources.indexBuildMsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret == DialogResult.Yes)
                    {
                        this.searcher.RebuidSearchIndex();
                    }
                    else
                    {
                        form.chkRag.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each click starts a new build; the build events turn this button off until the build
        /// ends.
        /// </summary>
        private void btnBuildIndex_Click(object sender, EventArgs e)
        {
            this.searcher.RebuidSearchIndex();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // browserHistory takes up the cleared view only when the window closes.
            form.webBrowser.Clear();
        }

        /// <summary>
        /// Runs after every document load, including the history set in InitForm, so the click hook
        /// follows the browser's current document.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (sender is Editor)
            {
                Editor browser = (Editor)sender;

                if (browser.Document != null)
                {
                    // Partial binding 
                    browser.Document.Click -= Document_Click;

                    if (browser.Document.Body != null)
                    {
                        browser.Document.Click += Document_Click;
                    }

                }
            }
        }

        /// <summary>
        /// Finds the element under the pointer. Only when it is an a element with a non-blank href
        /// does it stop the browser's own navigation (ReturnValue false) and report the link. Text
        /// inside a link, such as a bold span, has its own tag name, so a click on it is left to
        /// the browser. Any exception, such as a UriFormatException from new Uri, is shown in a
        /// message box and does not escape the event.
        /// </summary>
        private void Document_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                HtmlElement element = form.webBrowser.Document.GetElementFromPoint(e.ClientMousePosition);

                if (element != null && element.TagName.ToLower() == "a")
                {
                    string href = element.GetAttribute("href");
                    Uri uri = null;

                    if (IsValidUri(href))
                    {
                        uri = new Uri(href);
                        e.ReturnValue = false;
                        OnOpenAIResponseDocumentHtmlElementClicked(uri.ToString(), e);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form() { TopMost = true }, ex.Message, "Document_Click");
            }
        }

        /// <summary>
        /// Reports the href of the element that raised the click and leaves the browser's default
        /// action in place.
        /// </summary>
        private void Link_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement link = (HtmlElement)sender;
            string url = link.GetAttribute("href");
            OnOpenAIResponseDocumentHtmlElementClicked(url, e);
        }

        /// <summary>
        /// The URL string is passed as the event's sender, not this object.
        /// </summary>
        private void OnOpenAIResponseDocumentHtmlElementClicked(string url, HtmlElementEventArgs e)
        {
            if (OpenAIResponseDocumentHtmlHyperlinkClicked != null)
            {
                OpenAIResponseDocumentHtmlHyperlinkClicked(url, e);
            }
        }

        private void numMaxDocs_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The prompt id is set only when a handler is attached, just before it runs; with no
        /// handler, promptid keeps its last value.
        /// </summary>
        private void OnRequestStarted(EventArgs e)
        {
            if (RequestStarted != null)
            {
                SetPromptID();
                RequestStarted(this, e);
            }
        }

        /// <summary>
        /// Returns false for null, empty or whitespace-only text such as "  ", and true for any
        /// other text, without checking its format.
        /// </summary>
        public static bool IsValidUri(string uriString)
        {
            bool result = true;

            if (string.IsNullOrEmpty(uriString) || (uriString.Trim().Length == 0))
                result = false;

            return result;
        }

        private void OpenChatForm()
        {
            // A window still open is closed first, so its settings are saved from it and form
            // never points at another window than the open one.
            CloseChatForm();
            // InitForm loads browserHistory, which the close above has just refreshed from the old
            // window.
            InitForm();
            form.Show();
        }

        /// <summary>
        /// Same as OpenChatForm, except that the question box starts with text.
        /// </summary>
        private void OpenChatForm(string text)
        {
            CloseChatForm();
            InitForm(text);
            form.Show();
        }

        /// <summary>
        /// Close raises FormClosing, which calls CancelBackground, then FormClosed, which saves the
        /// settings and sets form to null. With no window open, nothing happens.
        /// </summary>
        private void CloseChatForm()
        {
            if (form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// SetPromptID overwrites this at each request start that has a handler.
        /// </summary>
        public string PromptID
        {
            set { promptid = value; }
            get { return promptid; }
        }

        /// <summary>
        /// Creates a window and fills it before wiring the handlers; it does not show it.
        /// DocumentCompleted is attached before DocumentText is set, so loading the saved history
        /// also hooks link clicks.
        /// </summary>
        private void InitForm()
        {
            form = new frmChatGPT();
            // A null productId is passed as an empty string.
            form.ProductId = productId != null ? productId : "";
            form.AIRagMaxDocuments = airagmaxdocuments;
            form.AIRagShow = airagshow;
            form.SearchIndex = searchIndex;
            form.SearchRootDir = searchRootDir;
            form.SearchExcludeDir = searchExcludeDir;
            this.InitAIChatAttr();
            form.FormClosed += form_FormClosed;
            form.FormClosing += new FormClosingEventHandler(form_FormClosing);
            form.btnChangeKey.Click += btnChangeKey_Click;
            form.btnBuildIndex.Click += btnBuildIndex_Click;
            form.HelpContextRequested += form_HelpContextRequested;
            form.lnkAPIKey.Click += lnkAPIKey_Click;
            form.chkRag.CheckStateChanged += chkRag_CheckStateChanged;
            form.btnClear.Click += btnClear_Click;            
            form.BeforeRequestStarted += new EventHandler(form_BeforeRequestStarted);
            form.ActiveControl = form.txtQuestion;
            form.webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
            form.webBrowser.DocumentText = this.browserHistory;

        }        

        /// <summary>
        /// Runs before FormClosed, so CancelBackground is called before the settings are read.
        /// </summary>
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
           form.CancelBackground();
        }

        /// <summary>
        /// Sets "1" when the retrieval box is checked and "2" otherwise, and gives the value both
        /// to this class and to the window.
        /// </summary>
        private void SetPromptID()
        {
            promptid = form.chkRag.Checked ? "1" : "2";
            form.PromptID = promptid;
        }

        /// <summary>
        /// Same steps as InitForm, plus the question text, which is kept in aiquestion and put in
        /// the question box before the settings are applied.
        /// </summary>
        private void InitForm(string text)
        {
            aiquestion = text;
            form = new frmChatGPT();
            form.ProductId = productId != null ? productId : "";
            form.AIRagMaxDocuments = airagmaxdocuments;
            form.AIRagShow = airagshow;
            form.SearchIndex = searchIndex;
            form.SearchRootDir = searchRootDir;
            form.SearchExcludeDir = searchExcludeDir;
            form.txtQuestion.Text = aiquestion;
            this.InitAIChatAttr();
            form.FormClosed += form_FormClosed;
            form.FormClosing += new FormClosingEventHandler(form_FormClosing);
            form.btnChangeKey.Click += btnChangeKey_Click;
            form.btnBuildIndex.Click += btnBuildIndex_Click;
            form.HelpContextRequested += form_HelpContextRequested;
            form.lnkAPIKey.Click += lnkAPIKey_Click;
            form.chkRag.CheckStateChanged += chkRag_CheckStateChanged;
            form.btnClear.Click += btnClear_Click;
            form.BeforeRequestStarted += new EventHandler(form_BeforeRequestStarted);
            form.ActiveControl = form.txtQuestion;
            form.webBrowser.DocumentCompleted += webBrowser_DocumentCompleted;
            form.webBrowser.DocumentText = this.browserHistory;
        }

        /// <summary>
        /// Pushes the stored settings into the open window's controls.
        /// </summary>
        private void InitAIChatAttr()
        {
            form.APIKey = apikey;
            form.txtUserID.Text = this.aiuserid;
            form.trackBarTemp.Value = (int)(Convert.ToDouble(this.airandom, System.Globalization.CultureInfo.InvariantCulture) * 100);
            form.trackBarTopP.Value = (int)(Convert.ToDouble(this.aitop, System.Globalization.CultureInfo.InvariantCulture) * 100);
            // Used as a plain count, so "2048" gives 2048.
            form.trackBarLength.Value = (int)(Convert.ToDouble(this.aimaxtokens, System.Globalization.CultureInfo.InvariantCulture));
            // GetModelIndex falls back to index 0 when the name is not in the list or the lookup fails.
            form.cbModel.SelectedIndex = GetModelIndex(this.aimodel);
            // Checks the effort radio button whose Tag text equals aieffort; when none matches,
            // this loop checks none. A radio button with no Tag throws here.
            foreach (Control ctrl in form.panEfforts.Controls)
            {
                if (ctrl is RadioButton)
                {
                    if (((RadioButton)ctrl).Tag.ToString() == aieffort)
                    {
                        ((RadioButton)ctrl).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the stored settings again to the open window, so form must not be null.
        /// </summary>
        public void UpdateAIChatAttr()
        {
            this.InitAIChatAttr();
        }

        private int GetModelIndex(string text)
        {
            int ret = 0;
            try
            {
                // Matched by the shown text, so the name is found also in a list bound to pairs.
                ret = form.cbModel.FindStringExact(text);
                if (ret < 0)
                {
                    ret = 0;
                }
            }
            catch (Exception)
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Builds a modal prompt in code and returns how it was closed. Enter and Esc work as OK
        /// and Cancel through AcceptButton and CancelButton. value gets the text box content
        /// whatever the result, so callers check the returned DialogResult first.
        /// </summary>
        private static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            label.SetBounds(0, 0, 100, 10);
            label.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.AutoSize = true;

            // The layout below is worked out from this 455 by 125 client area and the default
            // control margins.
            form.ClientSize = new System.Drawing.Size(455, 125);
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.BackColor = Color.White;

            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.TopMost = true;


            textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox.SetBounds(label.Margin.Left, label.ClientSize.Height + label.Location.Y + label.Margin.Top, form.ClientSize.Width - label.Margin.Right * 2, 20);

            buttonOk.Text = "OK";
            // With the default button margin of 3, OK sits at y = 125 - 33 - 6 = 86, and Cancel
            // uses the same y.
            buttonOk.SetBounds(textBox.Location.X + textBox.ClientSize.Width / 2, form.ClientSize.Height - 33 - (buttonOk.Margin.Bottom * 2), 80, 33);
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.FlatAppearance.BorderColor = Color.DimGray;
            buttonOk.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;

            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Text = "Cancel";
            // Right-aligned, with x = 455 - 80 - 6 = 369, and the same size as OK.
            buttonCancel.SetBounds(form.ClientSize.Width - buttonOk.Width - (buttonOk.Margin.Left * 2), buttonOk.Location.Y, buttonOk.Width, buttonOk.Height);
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.FlatAppearance.BorderColor = Color.DimGray;
            buttonCancel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));                    

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            // A form shown with ShowDialog is not disposed on close, nor are the fonts given to
            // its controls.
            form.Dispose();
            label.Font.Dispose();
            textBox.Font.Dispose();
            buttonOk.Font.Dispose();
            buttonCancel.Font.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// The window is modeless, so this returns as soon as it is shown.
        /// </summary>
        public void ShowForm()
        {
            OpenChatForm();
        }

        public void ShowForm(string text)
        {
            OpenChatForm(text);
        }

        /// <summary>
        /// Settings are saved through the window's close handlers; with no window open, nothing
        /// happens.
        /// </summary>
        public void CloseForm()
        {
            CloseChatForm();
        }

        /// <summary>
        /// Stores the paths, splits the directory lists on '|' and creates a new Searcher whose
        /// index path is combined with the application's start folder. A rooted pathIndex is used
        /// as it is, by Path.Combine. Calling this again replaces the searcher, and handlers go
        /// only to the new one.
        /// </summary>
        public void InitSearcher(string pathIndex, string pathRootDir, string pathExcludeDir)
        {
            searchIndex = pathIndex;
            searchRootDir = pathRootDir;
            searchExcludeDir = pathExcludeDir;
            searchRootDirs = searchRootDir.Split('|');
            searchExcludeDirs = searchExcludeDir.Split('|');

            searcher = new Id.TRIZ.Searcher.Searcher(searchRootDirs, Path.Combine(Application.StartupPath, this.searchIndex), searchExcludeDirs);
            searcher.SearchFinished += new SearchHandler(searcher_SearchFinished);

            searcher.BuildIndexProcess += new BuildIndexHandler(searcher_BuildIndexProcess);

            searcher.BuildIndexStarted += new EventHandler(searcher_BuildIndexStarted);
            searcher.BuildIndexFinished += new BuildIndexHandler(searcher_BuildIndexFinished);

        }

        /// <summary>
        /// Disabled from BuildIndexStarted until BuildIndexFinished, so the user cannot close the
        /// window with its Close button, change the key or start a second build mid-build.
        /// </summary>
        private void BuildIndexControlsUpdate(bool enable)
        {
            form.tabMainContainer.Enabled = enable;
            form.btnClose.Enabled = enable;
            form.btnBuildIndex.Enabled = enable;
            form.btnChangeKey.Enabled = enable;
        }

        /// <summary>
        /// Keys each entry by its position, so {"a", "b"} gives {0: "a", 1: "b"}. Duplicates stay
        /// as separate entries, an empty collection gives an empty map, and a null collection
        /// throws.
        /// </summary>
        private Dictionary<int, string> InitModelGroups(StringCollection collection)
        {
            Dictionary<int, string> ret = new Dictionary<int, string>();
            for (int i = 0; i < collection.Count; i++)
            {
                ret.Add(i, collection[i]);
            }

            return ret;
        }

        private void InitModelsGroup()
        {
            try
            {
                // The map is built anew on each binding; any Add failure, such as a null key,
                // empties it, so SetAIModelsDataBindig binds nothing rather than a partial list.
                groupItems.Clear();
                groupItems.Add(Resources.aiModelQuick, quickModelItems);
                groupItems.Add(Resources.aiModelDeep, reasoningModelItems);
            }
            catch (Exception)
            {
                groupItems.Clear();
            }
        }

        /// <summary>
        /// Needs an open window. Binds the group combo box to groupItems, whose KeyValuePair
        /// entries show the group name. The saved model picks the group: found only in the second
        /// group it gives index 1, and not found gives -1, raised to 0. The handler is attached
        /// after that selection, so on the first call it does not rebind cbModel; SetAIModels does
        /// that. Each call attaches the handler once more.
        /// </summary>
        public void SetAIModelsDataBindig()
        {
            this.InitModelsGroup();
            if (groupItems.Count > 0)
            {
                form.cmbModelType.DataSource = new BindingSource(groupItems, null);
                form.cmbModelType.DisplayMember = "Key";
                form.cmbModelType.ValueMember = "Value";
                // The group that holds the saved model is selected, so SetAIModels lists it.
                form.cmbModelType.SelectedIndex = Math.Max(0, new List<Dictionary<int, string>>(groupItems.Values).FindIndex(g => g != null && g.ContainsValue(aimodel)));
                form.cmbModelType.SelectedIndexChanged += cmbModelType_SelectedIndexChanged;
                form.Refresh();
            }
        }

        /// <summary>
        /// The cast holds because a BindingSource over a Dictionary lists its KeyValuePair entries.
        /// When the group lacks the saved model, cbModel keeps the selection it got from binding.
        /// </summary>
        public void SetAIModels()
        {
            if (form.cmbModelType.SelectedItem != null)
            {
                KeyValuePair<string, Dictionary<int, string>> item = (KeyValuePair<string, Dictionary<int, string>>)form.cmbModelType.SelectedItem;
                this.UpdateAIModels(item.Value);
                // The saved model is selected again when the list holds it.
                int inx = form.cbModel.FindStringExact(this.aimodel);
                if (inx >= 0)
                {
                    form.cbModel.SelectedIndex = inx;
                }
            }
        }

        /// <summary>
        /// Shows the model names and keeps their positions as values, so FindStringExact matches by
        /// name.
        /// </summary>
        private void UpdateAIModels(Dictionary<int, string> items)
        {            
            form.cbModel.DataSource = new BindingSource(items, null);
            form.cbModel.DisplayMember = "Value";
            form.cbModel.ValueMember = "Key";
            form.Refresh();
        }

        /// <summary>
        /// Needs an open window.
        /// </summary>
        public bool IsReady()
        {
            return form.isReady();
        }

        public void OpenBrowser(string url)
        {
            form.webBrowser.OpenBrowser(url);
        }

        /// <summary>
        /// False when no window is open.
        /// </summary>
        public bool Visible
        {
            get
            {
                visible = form != null ? form.Visible : false;
                return visible;
            }
        }

        public string APIKey
        {
            set { apikey = value; }
            get { return apikey; }
        }

        public string AIUserid
        {
            set { aiuserid = value; }
            get { return aiuserid; }
        }

        public string AIRandom
        {
            set { airandom = value; }
            get { return airandom; }
        }

        public string AIMaxtokens
        {
            set { aimaxtokens = value; }
            get { return aimaxtokens; }
        }

        public string AIModel
        {
            set { aimodel = value; }
            get { return aimodel; }
        }

        public string AIQuestion
        {
            set { aiquestion = value; }
            get { return aiquestion; }
        }

        public string AIAnswer
        {
            set { aianswer = value; }
            get { return aianswer; }
        }

        public string SearchIndex
        {
            set { searchIndex = value; }
            get { return searchIndex; }
        }

        /// <summary>
        /// Splits on '|' at once, but does not pass the new list to a searcher that already exists.
        /// </summary>
        public string SearchRootDir
        {
            set {
                searchRootDir = value;
                searchRootDirs = searchRootDir.Split('|');
                }
            get { return searchRootDir; }
        }

        public string SearchExcludeDir
        {
            set {
                searchExcludeDir = value;
                searchExcludeDirs = searchExcludeDir.Split('|');
            }
            get { return searchExcludeDir; }
        }

        public bool AIRagShow
        {
            set { airagshow = value; }
            get { return airagshow; }
        }

        public int AIRagMaxDocuments
        {
            set { airagmaxdocuments = value; }
            get { return airagmaxdocuments; }
        }

        public string ProductId
        {
            set { productId = value; }
            get { return productId; }
        }

        /// <summary>
        /// Setting this rebuilds quickModelItems at once; the combo boxes see it only at the next
        /// SetAIModelsDataBindig. A null value throws.
        /// </summary>
        public StringCollection AIModeslQuick
        {
            set { modelsQuick = value; quickModelItems = this.InitModelGroups(modelsQuick); }
            get { return modelsQuick; }
        }

        public StringCollection AIModelsReasoning
        {
            set { modelsReasoning = value; reasoningModelItems = this.InitModelGroups(modelsReasoning); }
            get { return modelsReasoning; }
        }

        /// <summary>
        /// A value set while a window is open is replaced when that window closes.
        /// </summary>
        public string BrowserHistory
        {
            set { browserHistory = value; }
            get { return browserHistory; }
        }

        /// <summary>
        /// This setter and the ones below write straight to the window, so they need an open window
        /// and do not carry over to the next one.
        /// </summary>
        public string TitleInstruction
        {
            set { form.TitleInstruction = value; }
        }

        public string TitleQuestion
        {
            set { form.TitleQuestion = value; }
        }

        public string TitleAdditionalInfo
        {
            set { form.TitleAdditionalInfo = value; }
        }

        public string TitleDocuments
        {
            set { form.TitleDocuments = value; }
        }

        public string TitleAnswer
        {
            set { form.TitleAnswer = value; }
        }

        public string RawText
        {
            set { form.RawText = value; }
        }

        public string SystemRoleInstruction
        {
            set { form.SystemRoleInstruction = value; }
        }

        public string UserRoleInstruction
        {
            set { form.UserRoleInstruction = value; }
        }

        public string AssistantRoleInstruction
        {
            set { form.AssistantRoleInstruction = value; }
        }

    }
}
