using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using Id.Core.HelpContext;
using Id.Core.OpenAI;
using Id.TRIZ.OpenAIChat.Properties;
using Id.TRIZ.Searcher;

namespace Id.TRIZ.OpenAIChat
{
    /// <summary>
    /// The chat window: a question is sent through AIPrompt on a background worker (the quick
    /// models with temperature, top-P and the tokens limit, the reasoning models with the
    /// effort), and question and answer are added to the conversation in the browser. With RAG
    /// checked, the best documents of the search index for the question go with the prompt.
    /// The host fills the prompt titles and role instructions in BeforeRequestStarted.
    /// </summary>
    public partial class frmChatGPT : FormHelpContextEx
    {
        #region Fields

        private AIPrompt prompt;
        private string requestError = string.Empty;
        private bool reasoning;
        private string model;
        private string effort;
        private double temperature;
        private double topP;
        private int maxTokens;

        #endregion

        #region Events

        /// <summary>
        /// Raised before the prompt is built, so the host can set the titles, role instructions
        /// and RawText for the request.
        /// </summary>
        public event EventHandler BeforeRequestStarted;

        #endregion

        public frmChatGPT()
        {
            InitializeComponent();
            toolTip1.SetToolTip(txtTemperature, Resources.aiTooTipRandom);
            toolTip1.SetToolTip(trackBarTemp, Resources.aiTooTipRandom);
            toolTip1.SetToolTip(txtTopP, Resources.aiToolTipTopP);
            toolTip1.SetToolTip(trackBarTopP, Resources.aiToolTipTopP);
            toolTip1.SetToolTip(txtMaxTokens, Resources.aiToolTipTokenLimit);
            toolTip1.SetToolTip(trackBarLength, Resources.aiToolTipTokenLimit);
            toolTip1.SetToolTip(panEfforts, Resources.aiToolTipEffort);
        }

        #region Properties

        public string ProductId { get; set; } = string.Empty;

        public string PromptID { get; set; } = string.Empty;

        public string APIKey { get; set; } = string.Empty;

        /// <summary>
        /// The index folder, taken under the program's folder when relative; the root and
        /// excluded folders are lists separated by '|'.
        /// </summary>
        public string SearchIndex { get; set; } = string.Empty;

        public string SearchRootDir { get; set; } = string.Empty;

        public string SearchExcludeDir { get; set; } = string.Empty;

        public string TitleInstruction { get; set; } = string.Empty;

        public string TitleQuestion { get; set; } = string.Empty;

        public string TitleAdditionalInfo { get; set; } = string.Empty;

        public string TitleDocuments { get; set; } = string.Empty;

        public string TitleAnswer { get; set; } = string.Empty;

        /// <summary>
        /// The document's text, sent along as the prompt's additional information.
        /// </summary>
        public string RawText { get; set; } = string.Empty;

        public string SystemRoleInstruction { get; set; } = string.Empty;

        public string UserRoleInstruction { get; set; } = string.Empty;

        public string AssistantRoleInstruction { get; set; } = string.Empty;

        /// <summary>
        /// How many documents RAG sends at most, kept within the box's range.
        /// </summary>
        public int AIRagMaxDocuments
        {
            set { numMaxDocs.Value = Math.Max(numMaxDocs.Minimum, Math.Min(numMaxDocs.Maximum, value)); }
        }

        /// <summary>
        /// Shows the RAG choice and the index build.
        /// </summary>
        public bool AIRagShow
        {
            set
            {
                panRag.Visible = value;
                btnBuildIndex.Visible = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The Tag of the checked effort button, e.g. "medium"; empty when none is checked.
        /// </summary>
        public string GetEffortValue()
        {
            foreach (Control ctrl in panEfforts.Controls)
            {
                if (ctrl is RadioButton && ((RadioButton)ctrl).Checked)
                {
                    return ctrl.Tag.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Aborts the running request; the worker then ends with the abort as its error.
        /// </summary>
        public void CancelBackground()
        {
            if (backgroundWorker1.IsBusy && prompt != null)
            {
                prompt.CancelRequest();
            }
        }

        /// <summary>
        /// True once the window exists and no request is running.
        /// </summary>
        public bool isReady()
        {
            return IsHandleCreated && !backgroundWorker1.IsBusy;
        }

        /// <summary>
        /// The prompt for the question. Without RAG the question is asked as it is; with RAG it is
        /// framed by the RAG instruction and answer rules, and the documents found go with it,
        /// numbered from 1 ([0] stands for the model's own knowledge).
        /// </summary>
        private AIPrompt BuildPrompt(string question, List<SearchResult> documents)
        {
            AIPrompt p = new AIPrompt(string.Empty, question + Resources.aiQuestionPostfix, RawText, APIKey, chkRag.Checked);
            p.TitleInstruction = TitleInstruction;
            p.TitleQuestion = TitleQuestion;
            p.TitleAdditionalInfo = TitleAdditionalInfo;
            p.TitleDocuments = TitleDocuments;
            p.TitleAnswer = TitleAnswer;
            p.SystemRoleInstruction = SystemRoleInstruction;
            p.UserRoleInstruction = UserRoleInstruction;
            p.AssistantRoleInstruction = AssistantRoleInstruction;
            if (chkRag.Checked)
            {
                p.QuestionBody = Resources.ragInstruction + Environment.NewLine
                    + Resources.ragQuestionPrefix + " " + question + Resources.ragQuestionPostfix + Environment.NewLine
                    + Resources.ragAnswerPrefix;
                List<string> texts = new List<string>();
                for (int i = 0; i < documents.Count; i++)
                {
                    texts.Add("[" + (i + 1) + "] " + documents[i].Title + Environment.NewLine + documents[i].Text);
                }
                if (texts.Count > 0)
                {
                    texts.Insert(0, Resources.ragDocumentsPrefix);
                }
                p.SetDocuments(texts);
            }
            p.RequestCompleted += prompt_RequestCompleted;
            return p;
        }

        private List<SearchResult> FindDocuments(string question)
        {
            Id.TRIZ.Searcher.Searcher searcher = new Id.TRIZ.Searcher.Searcher(SearchRootDir.Split('|'), Path.Combine(Application.StartupPath, SearchIndex), SearchExcludeDir.Split('|'));
            return searcher.Search(question, (int)numMaxDocs.Value);
        }

        /// <summary>
        /// Adds HTML to the end of the conversation shown in the browser.
        /// </summary>
        private void AppendHistory(string html)
        {
            string doc = webBrowser.DocumentText;
            int end = doc.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
            webBrowser.DocumentText = end < 0 ? "<html><body>" + html + "</body></html>" : doc.Insert(end, html);
        }

        private static string ToHtml(string text)
        {
            return WebUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\n", "<br>");
        }

        private void SetBusy(bool busy)
        {
            btnSend.Enabled = !busy;
            picProgress.Visible = busy;
        }

        /// <summary>
        /// A value typed into a box goes to its track bar; one that is no number or out of the
        /// bar's range is replaced by the default, and the rule is shown.
        /// </summary>
        private void ApplyText(TextBox txt, TrackBar bar, double scale, double defaultValue, string message)
        {
            double value;
            if (!double.TryParse(txt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || value * scale < bar.Minimum || value * scale > bar.Maximum)
            {
                MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                value = defaultValue;
            }
            bar.Value = (int)Math.Round(value * scale);
            txt.Text = (bar.Value / scale).ToString(scale == 1 ? "0" : "0.0#", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Checks the question and the key, lets the host fill the prompt, looks up the documents
        /// when RAG is checked, shows the question (and the documents as links) and starts the
        /// request.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            string question = txtQuestion.Text.Trim();
            if (question.Length == 0)
            {
                MessageBox.Show(this, Resources.aiMsgQuestionEmpty, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(APIKey))
            {
                MessageBox.Show(this, Resources.aiMsgEnterAPI, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            OnBeforeRequestStarted();

            List<SearchResult> documents = chkRag.Checked ? FindDocuments(question) : new List<SearchResult>();
            prompt = BuildPrompt(question, documents);
            reasoning = cmbModelType.Text == Resources.aiModelDeep;
            model = cbModel.Text;
            effort = GetEffortValue();
            temperature = trackBarTemp.Value / 100.0;
            topP = trackBarTopP.Value / 100.0;
            maxTokens = trackBarLength.Value;

            StringBuilder html = new StringBuilder("<p class='question'><b>" + ToHtml(question) + "</b></p>");
            if (documents.Count > 0)
            {
                html.Append("<p class='documents'><b>" + Resources.ragDocumentsTitle + "</b>");
                for (int i = 0; i < documents.Count; i++)
                {
                    html.Append("<br><a href='" + WebUtility.HtmlEncode(documents[i].Url) + "'>[" + (i + 1) + "] " + ToHtml(documents[i].Title) + "</a>");
                }
                html.Append("</p>");
            }
            AppendHistory(html.ToString());

            lblStatus.Text = model;
            requestError = string.Empty;
            SetBusy(true);
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = reasoning ? prompt.SendPromptToO1(model, effort) : prompt.SendPromptToGpt4o(temperature, topP, maxTokens, model);
        }

        private void prompt_RequestCompleted(object sender, RequestCompletedEventArgs e)
        {
            requestError = e.ErrorCode != 0 ? e.ServerMessage : string.Empty;
        }

        /// <summary>
        /// Shows the answer, or the error, under the question.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            SetBusy(false);
            if (requestError.Length > 0)
            {
                lblStatus.Text = requestError;
                AppendHistory("<p class='error'>" + ToHtml(requestError) + "</p>");
            }
            else
            {
                lblStatus.Text = string.Empty;
                AppendHistory("<p class='answer'><b>" + Resources.aiMsgResponse + "</b><br>" + ToHtml((string)e.Result) + "</p>");
            }
        }

        private void trackBarTemp_ValueChanged(object sender, EventArgs e)
        {
            txtTemperature.Text = (trackBarTemp.Value / 100.0).ToString("0.0#", CultureInfo.InvariantCulture);
        }

        private void trackBarTopP_ValueChanged(object sender, EventArgs e)
        {
            txtTopP.Text = (trackBarTopP.Value / 100.0).ToString("0.0#", CultureInfo.InvariantCulture);
        }

        private void trackBarLength_ValueChanged(object sender, EventArgs e)
        {
            txtMaxTokens.Text = trackBarLength.Value.ToString(CultureInfo.InvariantCulture);
        }

        private void txtTemperature_Leave(object sender, EventArgs e)
        {
            ApplyText(txtTemperature, trackBarTemp, 100, 1.0, Resources.aiMsgRandom);
        }

        private void txtTopP_Leave(object sender, EventArgs e)
        {
            ApplyText(txtTopP, trackBarTopP, 100, 1.0, Resources.aiToolTipTopP);
        }

        private void txtMaxTokens_Leave(object sender, EventArgs e)
        {
            ApplyText(txtMaxTokens, trackBarLength, 1, 1024, Resources.aiMsgMaxTokens);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Event raisers

        private void OnBeforeRequestStarted()
        {
            if (BeforeRequestStarted != null)
            {
                BeforeRequestStarted(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
