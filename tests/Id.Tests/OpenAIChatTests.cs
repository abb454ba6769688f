/*
 * Drives the chat window and its document search over a temporary library: two HTML pages, a text
 * note, and a page in an "old" folder that is left out of the index. Each test builds a chat with
 * fixed settings and opens its form the way the shell does. It then either sends a question and
 * waits until the form is ready, builds the search index, or closes the form to read the settings
 * it reports. A forms synchronization context is installed per test, and Dispose restores the
 * previous one, closes all forms and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Id.TRIZ.OpenAIChat;
using Id.TRIZ.Searcher;
using Xunit;

namespace Id.Tests
{
    public class OpenAIChatTests : IClassFixture<OpenAIServerFixture>, IDisposable
    {
        /// <summary>
        /// Each test instance gets a folder with a new GUID, so indexes and files never meet across
        /// tests.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "chat" + Guid.NewGuid().ToString("N"));
        private readonly string lib;
        /// <summary>
        /// Taken before the constructor replaces the context, so Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public OpenAIChatTests(OpenAIServerFixture server)
        {
            server.Point();
            // the request worker reports back through the forms message loop, as in the program
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            lib = Path.Combine(dir, "lib");
            Directory.CreateDirectory(Path.Combine(lib, "old"));
            // The pump page has a title and a style block, so its search title is "Pump
            // overheating". The title-less valve page and the note are titled by their file names.
            File.WriteAllText(Path.Combine(lib, "pump.htm"), "<html><head><title>Pump overheating</title><style>p{}</style></head><body><p>A pump overheats when its bearing runs dry.</p></body></html>");
            File.WriteAllText(Path.Combine(lib, "valve.html"), "<html><body><p>Valves leak at worn seals &amp; seats.</p></body></html>");
            File.WriteAllText(Path.Combine(lib, "notes.txt"), "Seals wear with heat.");
            File.WriteAllText(Path.Combine(lib, "old", "pump_old.htm"), "<html><body>Old pump overheating page.</body></html>");
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
            SynchronizationContext.SetSynchronizationContext(context);
            Directory.Delete(dir, true);
        }

        private OpenAIChat NewChat(string model)
        {
            // The later settings test expects "0.7" in the temperature box, "0.9" as 90 on the
            // top-p bar, and "high" as the effort.
            var chat = new OpenAIChat("key", "user1", "0.7", "1024", model, "0.9", "high", "IWB");
            // Index folder, library folder and the excluded folder name.
            chat.InitSearcher(Path.Combine(dir, "index"), lib, "old");
            chat.AIRagShow = true;
            chat.AIRagMaxDocuments = 2;
            // Quick and reasoning model lists. The model passed to NewChat is restored into one of
            // them, and the list's first entry is what index 0 selects later.
            chat.AIModeslQuick = new StringCollection { "gpt-4o-mini", "gpt-4o" };
            chat.AIModelsReasoning = new StringCollection { "o1-mini", "o1" };
            // The titles and role texts are set at the start of each request, and the history
            // shows them, for example "system: You are an engineer".
            chat.RequestStarted += (s, e) =>
            {
                chat.TitleQuestion = "Q:";
                chat.TitleAnswer = "A:";
                chat.TitleDocuments = "Docs:";
                chat.SystemRoleInstruction = "You are an engineer";
                chat.AssistantRoleInstruction = "Be brief";
                chat.RawText = "{}document";
            };
            return chat;
        }

        // as the shell's ShowChatForm: open, then bind the model lists
        private static frmChatGPT Show(OpenAIChat chat, string question)
        {
            // The model lists are bound after ShowForm, in this order. Single also fails if an
            // earlier chat form is still open.
            chat.ShowForm(question);
            chat.SetAIModelsDataBindig();
            chat.SetAIModels();
            return Application.OpenForms.OfType<frmChatGPT>().Single();
        }

        private static void Ask(frmChatGPT form)
        {
            ((Button)form.Controls.Find("btnSend", true)[0]).PerformClick();
            // Polls isReady for up to 30 seconds and pumps messages, so that the worker's posts
            // through the synchronization context run. On timeout it returns silently and leaves
            // the assertions to fail.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!form.isReady() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Theory]
        [InlineData("gpt-4o", "GPT-4o-Mini")]
        [InlineData("o1", "GPT-4o")]
        public void Ask_RestoredModelAnswersIntoHistory(string model, string group)
        {
            var chat = NewChat(model);
            var form = Show(chat, "Why does the pump overheat?");

            // Each InlineData pairs the restored model with the text the model type list is
            // expected to show.
            Assert.Equal(group, form.cmbModelType.Text);
            Assert.Equal(model, form.cbModel.Text);
            Ask(form);

            string history = form.webBrowser.DocumentText;
            Assert.Equal("2", chat.PromptID);
            Assert.Contains("<b>Why does the pump overheat?</b>", history);
            Assert.Contains("Model " + model + " answers:", history);
            Assert.Contains("system: You are an engineer", history);
            // The question goes between the question and answer titles, joined by "<br>", with ".
            // Answer in English." appended.
            Assert.Contains("user: Q:<br>Why does the pump overheat?. Answer in English.<br>A:", history);
            Assert.Contains("assistant: Be brief", history);
        }

        [Fact]
        public void Ask_WithRag_SendsTheDocumentsFoundForTheQuestion()
        {
            var chat = NewChat("gpt-4o-mini");
            var form = Show(chat, "How to stop pump overheating");
            // Three documents are indexed, pump, valve and notes, because the page in "old" is
            // skipped.
            form.btnBuildIndex.PerformClick();
            Assert.Equal("3 documents indexed.", form.lblStatus.Text);
            Assert.True(form.tabMainContainer.Enabled);

            form.chkRag.Checked = true;
            Ask(form);

            string history = form.webBrowser.DocumentText;
            Assert.Equal("1", chat.PromptID);
            Assert.Contains("QUESTION: How to stop pump overheating", history);
            // With search on, the pump page found for the question goes into the assistant message
            // under the documents title as "[1]" with its title and body text.
            Assert.Contains("assistant: Docs:<br>DOCUMENTS:<br>[1] Pump overheating<br>A pump overheats when its bearing runs dry.", history);
            Assert.DoesNotContain("Old pump", history);
            // The history links the found document by its file URI, with the same "[1]" label.
            Assert.Contains("<a href='" + new Uri(Path.Combine(lib, "pump.htm")).AbsoluteUri + "'>[1] Pump overheating</a>", history);
        }

        [Fact]
        public void BuildIndex_WindowClosedFromTitleBarMidBuild_BuildRunsToItsEnd()
        {
            var chat = NewChat("gpt-4o-mini");
            var form = Show(chat, "");
            // the close is taken while the first progress report pumps messages
            form.BeginInvoke(new Action(form.Close));
            form.btnBuildIndex.PerformClick();

            Assert.True(form.IsDisposed);
            var searcher = new Id.TRIZ.Searcher.Searcher(new[] { lib }, Path.Combine(dir, "index"), new[] { "old" });
            // "worn seals" ranks the valve page above the note, and the old page is absent.
            Assert.Equal(new[] { "valve", "notes" }, searcher.Search("worn seals", 5).Select(r => r.Title));
        }

        [Fact]
        public void Searcher_IndexIsBuiltWithEvents_ThenSearched()
        {
            // The exclusion here is the path part "\\old\\" rather than the bare folder name, and
            // it still leaves three documents.
            var searcher = new Id.TRIZ.Searcher.Searcher(new[] { lib }, Path.Combine(dir, "index2"), new[] { "\\old\\" });
            var events = new List<string>();
            searcher.BuildIndexStarted += (s, e) => events.Add("started");
            searcher.BuildIndexProcess += (s, e) => events.Add(e.Status);
            searcher.BuildIndexFinished += (s, e) => events.Add(e.Status);
            SearchHandlerEventArgs found = null;
            searcher.SearchFinished += (s, e) => found = e;

            // Before any build, CheckIndex is false, the search returns an empty list, and
            // SearchFinished reports an error.
            Assert.False(searcher.CheckIndex());
            Assert.Empty(searcher.Search("seals", 5));
            Assert.NotEqual(string.Empty, found.Error);

            searcher.RebuidSearchIndex();
            Assert.True(searcher.CheckIndex());
            Assert.Equal("started", events[0]);
            // Each progress status begins with "n/3", counting the three documents in turn.
            Assert.Equal(new[] { "1/3", "2/3", "3/3" }, events.Skip(1).Take(3).Select(s => s.Split(' ')[0]));
            Assert.Equal("3 documents indexed.", events.Last());

            List<SearchResult> results = searcher.Search("worn seals", 5);
            Assert.Equal(new[] { "valve", "notes" }, results.Select(r => r.Title));
            // The text comes back with tags removed and "&amp;" turned into "&".
            Assert.Equal("Valves leak at worn seals & seats.", results[0].Text);
            Assert.Equal(string.Empty, found.Error);
            // SearchFinished carries the url of the top result and an empty error.
            Assert.Equal(results[0].Url, found.Url);
        }

        [Fact]
        public void Close_SettingsComeBackInOpenAISettingsSaved()
        {
            var chat = NewChat("o1");
            var saved = new List<OpenAIChatEventArgs>();
            chat.OpenAISettingsSaved += (s, e) => saved.Add(e);
            var first = Show(chat, "");
            // Opening a second time closes the first form, which raises OpenAISettingsSaved once,
            // and the chat stays visible.
            var form = Show(chat, "");

            Assert.Single(saved);
            Assert.True(first.IsDisposed);
            Assert.True(chat.Visible);
            Assert.Equal("0.7", form.txtTemperature.Text);
            Assert.Equal(90, form.trackBarTopP.Value);
            Assert.Equal("high", form.GetEffortValue());

            form.txtUserID.Text = "user2";
            // The bar values come back divided by 100, so 30 and 50 become "0.3" and "0.5", while
            // the length is reported as given, "2048".
            form.trackBarTemp.Value = 30;
            form.trackBarTopP.Value = 50;
            form.trackBarLength.Value = 2048;
            // Index 0 of the reasoning list is "o1-mini", because the restored "o1" belongs to
            // that list.
            form.cbModel.SelectedIndex = 0;
            form.panEfforts.Controls.OfType<RadioButton>().Single(r => (string)r.Tag == "low").Checked = true;
            form.numMaxDocs.Value = 4;
            // Closing raises the save a second time and leaves the chat hidden.
            form.Close();

            OpenAIChatEventArgs e = saved.Last();
            Assert.Equal(2, saved.Count);
            Assert.False(chat.Visible);
            Assert.Equal(new[] { "key", "user2", "0.3", "0.5", "2048", "o1-mini", "low" }, new[] { e.APIKey, e.AIUserid, e.AIRandom, e.AITop, e.AIMaxtokens, e.AIModel, e.AIEffort });
            Assert.Equal(4, e.AIRAGMaxDocuments);
        }
    }
}
