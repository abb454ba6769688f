/*
 * Drives the shared main window through its private members, reached by name through ShellHost and
 * reflection, to check the questionnaire wizard view and the shell features around it. xUnit
 * builds one ShellWizardFixture for the class and hands it to every test. Each test that enters
 * the wizard therefore leaves it again before it ends. Later tests see whatever document text,
 * fields and settings earlier ones left. The OpenAI server fixture is pointed at before each test
 * so the chat test talks to it. On disposal the window is closed with its prompt answered No, and
 * the saved settings are reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Id.TRIZ.OpenAIChat;
using Id.TRIZ.Shell;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// One main window behind the licence check with the questionnaire project and its wizard. Closed, then the
    /// settings are reset, so that no view or quick menu state it saved is what other tests start from.
    /// </summary>
    public class ShellWizardFixture : IDisposable
    {
        /// <summary>
        /// The shell assembly's generated settings class, reached by reflection; its Default
        /// instance holds what the window saves, the quick menu test reads a shipped default from
        /// it and Dispose resets it.
        /// </summary>
        internal static readonly System.Configuration.ApplicationSettingsBase Settings = (System.Configuration.ApplicationSettingsBase)
            typeof(frmMain).Assembly.GetType("Id.TRIZ.Shell.Properties.Settings").GetProperty("Default").GetValue(null);

        public ShellWizardFixture()
        {
            // Built once for the whole class; xUnit creates one fixture per class and passes the
            // same window to every test instance.
            Form = ShellHost.Start();
        }

        public frmMain Form { get; private set; }

        public void Dispose()
        {
            // The close runs through DialogAnswer with the product name and No, so a dialog raised
            // under that title during the close is answered without a user.
            DialogAnswer.Run(() => Form.Close(), ShellHost.Field<string>(Form, "idProductName"), "No");
            // Reset only after the close, so values the window writes while closing are discarded
            // too.
            Settings.Reset();
        }
    }

    /// <summary>
    /// The basic (wizard) view: switching to it and back, its questionnaire, topics written into the document,
    /// the review of empty topics and the side actions; the quick access toolbar; the AI chat from the shell;
    /// the launcher code and licence status timer.
    /// </summary>
    public class ShellWizardTests : IClassFixture<ShellWizardFixture>, IClassFixture<OpenAIServerFixture>
    {
        private readonly frmMain form;
        /// <summary>
        /// The document view's text control; Body reads topic answers from it after the wizard
        /// writes them back.
        /// </summary>
        private readonly TextControl doc;

        public ShellWizardTests(ShellWizardFixture shell, OpenAIServerFixture server)
        {
            // Runs before every test, since xUnit builds a new instance of this class for each
            // one.
            server.Point();
            form = shell.Form;
            doc = ShellHost.Field<TextControl>(form, "textControl1");
        }

        private ISQwizard Wizard
        {
            // Read from the form on every access rather than kept, so the tests always use
            // whatever wizard the form holds at that moment.
            get { return ShellHost.Field<ISQwizard>(form, "wz"); }
        }

        private void EnterWizard()
        {
            // Calls the ribbon button's click handler directly, with a null sender.
            ShellHost.Call(form, "ribBtnWizard_Click", null, EventArgs.Empty);
        }

        private void ExitWizard()
        {
            // OnClick is protected on Control, so it is invoked by reflection to raise the exit
            // link's Click the way a user click would.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form.lnkExit, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The text of the topic body that follows the heading named so, up to the next heading.
        /// </summary>
        private string Body(string heading)
        {
            string text = doc.Text;
            // Start is the first character after the heading's own line: for "Situation" at 0 it
            // is 0 + 9 + 1 = 10.
            int start = text.IndexOf(heading + "\n") + heading.Length + 1;
            string[] headings = { "Situation", "Problem formulation", "Directions", "Ideas", "Review" };
            // End is the nearest later line that is exactly one of the five headings, searched
            // from start so the heading itself is never matched; if none follows, DefaultIfEmpty
            // makes it the text's end.
            int end = headings.Select(h => text.IndexOf("\n" + h + "\n", start)).Where(i => i >= 0).DefaultIfEmpty(text.Length).Min();
            // Trimmed so the breaks around a body don't count as part of the answer.
            return text.Substring(start, end - start).Trim();
        }

        [Fact]
        public void Wizard_ViewSwitchesToTheBasicPanelAndBack()
        {
            Ribbon ribbon = ShellHost.Field<Ribbon>(form, "ribbon1");
            Assert.Equal("Innovation situation questionnaire", ShellHost.Field<RibbonTab>(form, "ribTabWizard").Text);
            Assert.Equal("Questionnaire", ShellHost.Field<RibbonButton>(form, "ribBtnWizard").Text);

            // Kept so exit can be checked to restore the ribbon's state from before entry.
            bool minimized = ribbon.Minimized;
            EnterWizard();

            Assert.True(ShellHost.Field<bool>(form, "basicView"));
            Assert.True(ShellHost.Field<Panel>(form, "panelBasic").Visible);
            Assert.False(ShellHost.Field<Panel>(form, "panelPro").Visible);
            // Entering the basic view minimizes the ribbon and hides every tab, so only the
            // questionnaire panel is in use.
            Assert.True(ribbon.Minimized);
            Assert.All(ribbon.Tabs, t => Assert.False(t.Visible));
            // In the basic view the active text control is the wizard's answer box, not the
            // document, so editing commands act on the answer.
            Assert.Same(Wizard.ISQTopic, ShellHost.Call(form, "GetActiveTextControl"));
            Assert.Equal(5, Wizard.Topics.Count);
            Assert.Equal("The situation", ShellHost.Field<Label>(form, "lblISQHeader").Text);

            ExitWizard();

            Assert.False(ShellHost.Field<bool>(form, "basicView"));
            Assert.False(ShellHost.Field<Panel>(form, "panelBasic").Visible);
            Assert.True(ShellHost.Field<Panel>(form, "panelPro").Visible);
            // Leaving gives back the ribbon's earlier minimized state instead of forcing it open.
            Assert.Equal(minimized, ribbon.Minimized);
            Assert.True(ShellHost.Field<RibbonTab>(form, "ribTabWizard").Visible);
            // Back in the document view, commands again target the document.
            Assert.Same(doc, ShellHost.Call(form, "GetActiveTextControl"));
        }

        [Fact]
        public void Wizard_TopicsAreEditedOneByOneAndWrittenIntoTheDocument()
        {
            EnterWizard();
            // Starts at the first topic whatever index earlier tests left.
            Wizard.CurIndex = 0;
            Wizard.ISQTopic.Selection.Text = "A kettle with scale";

            // Next writes the current answer into the document under its heading, then moves to
            // the following topic.
            form.btnNext.PerformClick();

            Assert.Equal(1, Wizard.CurIndex);
            Assert.Equal("The problem", ShellHost.Field<Label>(form, "lblISQHeader").Text);
            Assert.Equal("A kettle with scale", Body("Situation"));
            // The progress panel's one label counts from one: index 1 shows "2 of 5".
            Assert.Equal("2 of 5", ShellHost.Field<Panel>(form, "pBarISQ").Controls.OfType<Label>().Single().Text);

            form.btnBack.PerformClick();

            Assert.Equal(0, Wizard.CurIndex);
            Assert.Equal("A kettle with scale", Wizard.ISQTopic.Text.Trim());
            // Edited and saved again, the answer keeps the breaks after it.
            string saved = doc.Text;
            // Caret at the end of the answer but before its trailing breaks, so the added words
            // join the answer line.
            Wizard.ISQTopic.Selection.Start = Wizard.ISQTopic.Text.TrimEnd().Length;
            Wizard.ISQTopic.Selection.Text = " and";
            // Written back mid-visit, as a diagram made from the panel is, the first answer keeps what is typed after it.
            ShellHost.Call(form, "SaveOneTopic");
            Wizard.ISQTopic.Selection.Start = Wizard.ISQTopic.Text.TrimEnd().Length;
            Wizard.ISQTopic.Selection.Text = " lime";
            form.btnNext.PerformClick();
            // The whole document may differ only in that line, so the breaks and later topics stay
            // as they were, and the word typed after the mid-visit save is written too.
            Assert.Equal(saved.Replace("A kettle with scale\n", "A kettle with scale and lime\n"), doc.Text);
            form.btnBack.PerformClick();
            ExitWizard();
            // Checked after exit as well, so leaving the view writes nothing that changes the
            // answer.
            Assert.Equal("A kettle with scale and lime", Body("Situation"));

            // Lines added and written back, saved and opened again: the answer written back then stays in its place.
            EnterWizard();
            Wizard.ISQTopic.Selection.Start = Wizard.ISQTopic.Text.TrimEnd().Length;
            // Several lines appended to the first answer, so a multi-line answer is carried
            // through a file save and open.
            Wizard.ISQTopic.Selection.Text = "\nLid rattles\nSteam\nGreen lid";
            ExitWizard();
            // A unique temporary name, so repeated runs never meet an old file.
            string path = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N") + ".isq");
            // The file handler's name is set so FileSave targets this path.
            ShellHost.Field<Id.Core.FileHandler.FileHandler>(form, "fileHandler1").DocumentFileName = path;
            ShellHost.Call(form, "FileSave");
            // A press in the answer box, after a file switch in the document view made it the form's active control while
            // hidden, gives it the keys.
            Action<Control> press = c =>
            {
                // A press is sent as two window messages, down then up, straight to the control
                // rather than through the mouse.
                ShellHost.Send(c, 0x0201, (IntPtr)1);
                ShellHost.Send(c, 0x0202, IntPtr.Zero);
            };
            // Opened once, the box pressed in the wizard, then the view left and the ribbon
            // pressed, so before the second open the box was last activated while hidden.
            ShellHost.Call(form, "FileOpen", path);
            EnterWizard();
            press(Wizard.ISQTopic);
            ExitWizard();
            press(ShellHost.Field<Ribbon>(form, "ribbon1"));
            ShellHost.Call(form, "FileOpen", path);
            // The file is not needed after the second open.
            File.Delete(path);
            EnterWizard();
            // After each open the case studies' buttons are built again, not piled on the old ones.
            Assert.Equal(form.cmbStudies.Items.Count, form.panISQTextFormatBar1.Controls.OfType<RadioButton>().Count());
            press(Wizard.ISQTopic);
            // The press gives the box focus, so the typed text lands in it and not in the hidden
            // document.
            Assert.True(Wizard.ISQTopic.Focused);
            Wizard.ISQTopic.Selection.Start = Wizard.ISQTopic.Text.TrimEnd().Length;
            Wizard.ISQTopic.Selection.Text = " zed";
            form.btnNext.PerformClick();
            Assert.Equal(1, Wizard.CurIndex);
            // The lines written back, saved and reopened stay in order in the Situation body, with
            // the last edit at its end.
            Assert.Equal("A kettle with scale and lime\nLid rattles\nSteam\nGreen lid zed", Body("Situation"));
            ExitWizard();
        }

        [Fact]
        public void NumberedList_IsToggledInTheBoxItFormats()
        {
            EnterWizard();
            // numbered at the document's caret, not in the wizard's answer box
            doc.InputFormat.StructuredList = true;

            // Called while the document's list flag is on; the wizard box, active in this view, is
            // the one expected to be numbered.
            ShellHost.Call(form, "SetStructuredList");
            // Read before the second call and the exit, so the assert sees the state the first
            // call set.
            bool? numbered = Wizard.ISQTopic.InputFormat.StructuredList;

            // A second call with the document's flag cleared, so the box doesn't stay numbered for
            // later tests.
            doc.InputFormat.StructuredList = false;
            ShellHost.Call(form, "SetStructuredList");
            ExitWizard();
            Assert.True(numbered);
        }

        [Fact]
        public void Questionnaire_ATopicWithoutTextOrStudiesGetsNoneOfThePreviousTopics()
        {
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            // Two topics: the first has text, description, help, a link and a study; the second is
            // an element with attributes only.
            xml.LoadXml("<topics id=\"ISQ\"><topic num=\"1\" title=\"1\" parent=\"A\" review=\"true\"><text>Text</text>"
                + "<description>Question</description><help>Hint</help><links><link text=\"K\" url=\"help/wizard.htm\" /></links>"
                + "<helps><study id=\"0\" text=\"K\">Study</study></helps></topic>"
                + "<topic num=\"2\" title=\"2\" parent=\"B\" review=\"true\" /></topics>");

            // LoadTopics is private, so it is invoked by reflection on the live wizard with this
            // XML instead of the questionnaire's own.
            List<ISQTopic> topics = (List<ISQTopic>)typeof(ISQwizard).GetMethod("LoadTopics", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Wizard, new object[] { xml });

            Assert.Equal("Text Question Hint", topics[0].Info + " " + topics[0].Description + " " + topics[0].Help);
            // Two spaces means all three parts of the second topic are empty or null, so none
            // carries the first topic's text over.
            Assert.Equal("  ", topics[1].Info + " " + topics[1].Description + " " + topics[1].Help);
            // No links or studies list is made for it, rather than the first topic's being reused.
            Assert.Null(topics[1].Links);
            Assert.Null(topics[1].Studies);
        }

        [Fact]
        public void Review_ListsTheEmptyReviewTopicsAndContinuesAtOne()
        {
            EnterWizard();
            // Index 2 is the Directions topic.
            Wizard.CurIndex = 2;
            Wizard.ISQTopic.Selection.Text = "Prevent scale";
            // The next topic shows its own answer, not this one, and keeps what is typed there.
            form.btnNext.PerformClick();
            Assert.Equal("", Wizard.ISQTopic.Text.Trim());
            Wizard.ISQTopic.Selection.Text = "A filter";

            // Review writes the open answer as well, so both Directions and Ideas are filled
            // before its list is built.
            form.btnISQReview.PerformClick();

            Assert.Equal("Prevent scale", Body("Directions"));
            Assert.Equal("A filter", Body("Ideas"));
            Assert.True(ShellHost.Field<Control>(form, "panelReview").Visible);
            // One button per review topic still empty; filled topics and Review itself are left
            // out, while Problem formulation, never answered in this test, is listed.
            List<Button> buttons = ShellHost.Field<Control>(form, "flowReviewButtons").Controls.OfType<Button>().ToList();
            Assert.Contains("Problem formulation", buttons.Select(b => b.Text.Trim()));
            Assert.DoesNotContain("Directions", buttons.Select(b => b.Text.Trim()));
            Assert.DoesNotContain("Ideas", buttons.Select(b => b.Text.Trim()));
            Assert.DoesNotContain("Review", buttons.Select(b => b.Text.Trim()));

            // Clicking an entry closes the review panel and jumps to that topic, index 1.
            buttons.Single(b => b.Text.Trim() == "Problem formulation").PerformClick();

            Assert.False(ShellHost.Field<Control>(form, "panelReview").Visible);
            Assert.Equal(1, Wizard.CurIndex);
            Assert.Equal("The problem", ShellHost.Field<Label>(form, "lblISQHeader").Text);
            ExitWizard();
        }
        [Fact]
        public void SideActions_DiagramListNamesTheDocumentsDiagramsAndAIOpensTheChat()
        {
            EnterWizard();
            // Caret at the end of the document, so the field is added after all existing text.
            doc.Selection.Start = doc.TextLength;
            // The field's Name carries the XML the diagram list reads; the menu shows its name
            // attribute, not the field's text.
            TextField diagram = new TextField("Pump diagram") { Name = "<isqfield name=\"Pump\" id=\"DGR-1\" type=\"diagram\" />" };
            doc.TextFields.Add(diagram);

            // Handler called with the list button as sender and a single left click.
            ShellHost.Call(form, "ButtonListPF_MouseDown", form.btnListPF, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            Assert.Equal(new[] { "Pump" }, ShellHost.Field<ContextMenuStrip>(form, "contextMenu_PF").Items.Cast<ToolStripItem>().Select(i => i.Text));
            // Removed at once so the shared document has no extra field in later tests.
            doc.TextFields.Remove(diagram);

            Wizard.ISQTopic.Selection.Text = "Scale in a kettle";
            // Selected so the AI button takes the answer text as the chat's question.
            Wizard.ISQTopic.SelectAll();
            form.btnAI.PerformClick();

            // Single fails if a chat window from an earlier step is still open.
            frmChatGPT chat = Application.OpenForms.OfType<frmChatGPT>().Single();
            Assert.Equal("Scale in a kettle", chat.txtQuestion.Text);
            chat.Close();
            ExitWizard();
        }

        [Fact]
        public void Chat_SendsWithTheProjectsPromptsAndKeepsSavedSettings()
        {
            doc.Selection.Start = 0;
            doc.Selection.Length = 0;
            // the key LoadAppSettings reads from the registry
            typeof(frmMain).GetField("apikey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, "key");
            // Opens the chat from the ribbon, not from the wizard panel.
            ShellHost.Call(form, "ribBtnChat_Click", null, EventArgs.Empty);
            frmChatGPT chat = Application.OpenForms.OfType<frmChatGPT>().Single();
            chat.txtQuestion.Text = "How to stop the scale?";

            ((Button)chat.Controls.Find("btnSend", true)[0]).PerformClick();
            // Waits up to 30 seconds, pumping messages every 10 ms, since the reply is handled
            // while the UI thread keeps running; past the limit the asserts run on whatever
            // arrived.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!chat.isReady() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            // Each message appears in the history page as role: text; the question is sent with a
            // Question line before it, and the system and assistant prompts come from the project.
            string history = chat.webBrowser.DocumentText;
            Assert.Contains("system: You help an engineer solve a technical problem.", history);
            Assert.Contains("user: Question<br>How to stop the scale?", history);
            Assert.Contains("assistant: Give a short answer with concrete ideas.", history);
            // Changed just before closing; closing writes it back to the form's aitop field.
            chat.txtTopP.Text = "0.5";
            chat.Close();
            Assert.Equal("0.5", ShellHost.Field<string>(form, "aitop"));
        }

        [Fact]
        public void QuickMenu_ShowsTheCheckedButtonsAndResetsToTheSetting()
        {
            RibbonButton open = ShellHost.Field<RibbonButton>(form, "ribBtnQuickOpen");
            RibbonButton print = ShellHost.Field<RibbonButton>(form, "ribBtnQuickPrint");
            // The current bar kept as XML so it can be restored at the end, since the window is
            // shared.
            string saved = (string)ShellHost.Call(form, "SaveQuickBar");

            // Check all shows every quick button and saves each item as checked.
            ShellHost.Call(form, "ribQuickMenuRibbonCheckAll_Click", null, EventArgs.Empty);

            Assert.True(open.Visible);
            Assert.True(print.Visible);
            Assert.Contains("<item value=\"ribQuickMenuOpen\" checked=\"true\" />", (string)ShellHost.Call(form, "SaveQuickBar"));

            // Reset gives back the state the window started from; from the shipped setting, Print alone.
            form.GetType().GetField("ribbonXmlQuickMenu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(form, ShellWizardFixture.Settings.Properties["ribbonQuickMenu"].DefaultValue);
            // Reset rebuilds the bar from ribbonXmlQuickMenu, here the shipped default, so Open
            // hides and Print stays.
            ShellHost.Call(form, "ribQuickMenuRibbonReset_Click", null, EventArgs.Empty);
            Assert.False(open.Visible);
            Assert.True(print.Visible);

            // Open loaded as checked and Print as unchecked, then Open's checkbox cleared:
            // unchecking hides its button at once.
            ShellHost.Call(form, "LoadQuickBar", "<quickmenu><item value=\"ribQuickMenuOpen\" checked=\"true\" /><item value=\"ribQuickMenuRibbonPrint\" checked=\"false\" /></quickmenu>");
            ShellHost.Field<RibbonCheckBox>(form, "ribQuickMenuOpen").Checked = false;

            Assert.False(open.Visible);
            Assert.False(print.Visible);

            ShellHost.Call(form, "LoadQuickBar", saved);
            // Loading the saved XML and saving again gives the same string, so the bar is back as
            // it was found.
            Assert.Equal(saved, ShellHost.Call(form, "SaveQuickBar"));
        }

        [Fact]
        public void Launcher_FileArgumentOrSeedIsValidAndTheLicenceTimerShowsNoLicence()
        {
            // A real, existing file as the only argument.
            string file = Path.GetTempFileName();
            ShellHost.Call(form, "LauncherCodeInit", (object)new[] { file });
            Assert.True((bool)ShellHost.Call(form, "LauncherCodeValidation"));
            File.Delete(file);

            // Cleared before the second init, so the file argument's state doesn't carry into the
            // check of the coded argument.
            typeof(frmMain).GetField("m_LoadFileOnCreate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, false);
            // The seed encrypted the way a launcher would pass it; init reads it back into
            // argSeed, which must equal licSeed.
            string code = (string)ShellHost.Call(form, "Encrypt", ShellHost.Field<int>(form, "licSeed").ToString());
            ShellHost.Call(form, "LauncherCodeInit", (object)new[] { code });
            Assert.Equal(ShellHost.Field<int>(form, "licSeed"), ShellHost.Field<int>(form, "argSeed"));
            Assert.True((bool)ShellHost.Call(form, "LauncherCodeValidation"));

            ShellHost.Call(form, "InitLicStatus", 1);
            System.Windows.Forms.Timer timer = ShellHost.Field<System.Windows.Forms.Timer>(form, "timerLicStatus");
            // One minute between status checks: 60000 ms.
            Assert.Equal(60000, timer.Interval);
            // The tick handler is called directly instead of waiting a minute, then the timer is
            // stopped so it doesn't fire during later tests.
            ShellHost.Call(form, "Timer_LicenseStatus", timer, EventArgs.Empty);
            timer.Stop();
            // Without a licence the License item in the status strip stays hidden.
            Assert.False(ShellHost.Field<StatusStrip>(form, "statusStrip").Items["License"].Visible);
        }
    }
}

