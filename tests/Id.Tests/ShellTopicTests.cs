using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.Navigator;
using Id.TRIZ.Shell;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// The main window of a project in the full (shell) view, started once for the class.
    /// </summary>
    public class ShellTopicWindow : IDisposable
    {
        public readonly frmMain Form;

        public ShellTopicWindow()
        {
            // The start screen's second project type has no wizard, so the project opens in the full view.
            Form = ShellHost.BehindTheLicence();
            ShellTopicTests.Answer(() => Form.Show(), "Start", f => ShellTopicTests.Find<ListBox>(f, "lstTemplates").SelectedIndex = 1, "Create");
        }

        public void Dispose()
        {
            DialogAnswer.Run(() => Form.Close(), "ISQ", "No");
        }
    }

    /// <summary>
    /// Topics (create, update, remove, rename, delete), the navigator and the topic list, the Objects tab, the
    /// keyboard protection of topic fields and hyperlinks, driven through the main window's handlers.
    /// </summary>
    public class ShellTopicTests : IClassFixture<ShellTopicWindow>
    {
        private readonly frmMain form;
        private readonly TextControl tx;
        private readonly Navigator nav;

        public ShellTopicTests(ShellTopicWindow window)
        {
            form = window.Form;
            tx = ShellHost.Field<TextControl>(form, "textControl1");
            nav = ShellHost.Field<Navigator>(form, "nav");
            tx.Load("Intro text\r\nProblem\r\nMore text", StringStreamType.PlainText);
            ShellHost.Call(form, "RefreshNavigatorList");
        }

        /// <summary>
        /// Runs action; the modal box with the caption gets fill and then a click on the button.
        /// </summary>
        internal static void Answer(Action action, string caption, Action<Form> fill, string button)
        {
            DialogAnswer.Run(action, fill, caption, button);
        }

        internal static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        private void Select(string text)
        {
            tx.Select(tx.Text.IndexOf(text), text.Length);
        }

        /// <summary>
        /// Selects the word and makes it a topic through the Objects tab's Custom button and the topic form.
        /// </summary>
        private TextField CreateTopic(string word)
        {
            Select(word);
            DialogAnswer.Run(() => ShellHost.Call(form, "ribBtnObjTopicCustom_Click", null, EventArgs.Empty), "Create topic", "Create");
            foreach (TextField f in tx.TextFields)
            {
                return f;
            }
            return null;
        }

        private ToolStripComboBox Topics
        {
            get { return ShellHost.Field<ToolStripComboBox>(form, "toolStripTopics"); }
        }

        [Fact]
        public void CreateTopic_TheNavigatorAndTheTopicListShowItAndLeadToIt()
        {
            string text = tx.Text;
            TextField topic = CreateTopic("Problem");

            Assert.Equal("Problem", topic.Text);
            Assert.Contains("owner=\"iwb\"", topic.Name);
            Assert.False(topic.Editable);
            Assert.Equal("Heading 1", tx.Paragraphs.GetItem(topic.Start).FormattingStyle);
            Assert.Equal(1, Topics.Items.Count);
            Assert.Equal("Problem", Topics.ComboBox.Text);

            DialogAnswer.Run(() => ShellHost.Call(form, "toolStripMenuItem4_Click", null, EventArgs.Empty), "Navigator", "OK");
            Assert.True(nav.Visible);
            Assert.Contains("text=\"Problem\"", nav.HeadingsXML);

            tx.Select(0, 0);
            ShellHost.Call(form, "toolStripTopics_SelectedIndexChanged", null, EventArgs.Empty);
            Assert.Equal("Problem", tx.Selection.Text);

            // The topic's creation, on a line directly followed by another, undone to the text before it and redone with
            // the editor's keys: the list shows and selects it again.
            int steps = 0;
            for (; tx.Text != text; steps++)
            {
                tx.Undo();
            }
            for (; steps > 0; steps--)
            {
                tx.Redo();
            }
            Assert.Equal("Problem", Topics.ComboBox.GetItemText(Topics.Items[0]));
            tx.Select(0, 0);
            ShellHost.Call(form, "toolStripTopics_SelectedIndexChanged", null, EventArgs.Empty);
            Assert.Equal("Problem", tx.Selection.Text);

            // Enter and a line typed at the heading's end: the item is still the heading's paragraph.
            tx.Select(tx.Text.IndexOf("Problem") + 7, 0);
            tx.Selection.Text = "\n";
            tx.Selection.Text = "Line A";
            Assert.Equal("Problem", Topics.ComboBox.GetItemText(Topics.Items[0]));
        }

        [Fact]
        public void NewProject_TheWizardTabFollowsTheTemplate()
        {
            RibbonTab wizard = ShellHost.Field<RibbonTab>(form, "ribTabWizard");
            RibbonOrbMenuItem menu = ShellHost.Field<RibbonOrbMenuItem>(form, "ribOrbMenuNew");
            foreach (string project in new[] { "Questionnaire project", "Short project" })
            {
                RibbonItem item = menu.DropDownItems.Cast<RibbonItem>().Single(i => i.Text == project);
                DialogAnswer.Run(() => ShellHost.Call(form, "RibbonNewMenuDropDownItem_Click", item, EventArgs.Empty), "Question", "No");
                Assert.Equal(project == "Questionnaire project", wizard.Visible);
            }
        }

        [Fact]
        public void UpdateAndRemoveTopic_ThroughTheTopicForm()
        {
            TextField topic = CreateTopic("Problem");
            tx.SelectionStart = topic.Start;

            Answer(() => ShellHost.Call(form, "ribBtnObjTopicCustom_Click", null, EventArgs.Empty), "Update topic",
                f => Find<ComboBox>(f, "cmbStyles").SelectedItem = "Heading 2", "Update");
            Assert.Equal("Heading 2", tx.Paragraphs.GetItem(topic.Start).FormattingStyle);

            tx.SelectionStart = topic.Start;
            Answer(() => ShellHost.Call(form, "ribBtnObjTopicCustom_Click", null, EventArgs.Empty), "Update topic",
                f => Find<Button>(f, "btnRemove").PerformClick(), "Close");
            Assert.Empty(tx.TextFields);
            Assert.Contains("Problem", tx.Text);
            Assert.Equal("Basic", tx.Paragraphs.GetItem(tx.Text.IndexOf("Problem") + 1).FormattingStyle);
        }

        [Fact]
        public void RenameAndDeleteTopic_FromTheObjectsTab()
        {
            TextField topic = CreateTopic("Problem");
            tx.SelectionStart = topic.Start;

            DialogAnswer.Run(() => Answer(() => ShellHost.Call(form, "ribBtnObjTopicRename_Click", null, EventArgs.Empty), "Rename topic",
                f => Find<TextBox>(f, "txtTopic").Text = "Market", "OK"), "Rename topic: Problem", "Yes");
            Assert.Equal("Market", topic.Text);
            Assert.Equal("Market", Topics.ComboBox.Text);

            // An undo and a redo bring the heading back as locked as it was.
            tx.Undo();
            Assert.False(tx.TextFields.Cast<TextField>().Single().Editable);
            tx.Redo();
            topic = tx.TextFields.Cast<TextField>().Single();
            Assert.Equal("Market", topic.Text);
            Assert.False(topic.Editable);

            tx.SelectionStart = topic.Start;
            DialogAnswer.Run(() => ShellHost.Call(form, "ribBtnObjTopicDelete_Click", null, EventArgs.Empty), "Delete topic: Market", "Yes");
            Assert.Empty(tx.TextFields);
            Assert.DoesNotContain("Market", tx.Text);
            Assert.Empty(Topics.Items);
        }

        [Fact]
        public void ObjectsTab_ShowsTheTopicPanelForTheTopicAtTheCaret()
        {
            TextField topic = CreateTopic("Problem");
            RibbonTab objects = ShellHost.Field<RibbonTab>(form, "ribTabObjects");

            tx.SelectionStart = topic.Start;
            Assert.True(objects.Visible);
            Assert.Equal("CONTEXT_OBJECT_TOOLS", ShellHost.Field<Ribbon>(form, "ribbon1").ActiveTab.Value);
            Assert.True(ShellHost.Field<RibbonButton>(form, "ribBtnObjTopicDelete").Enabled);

            // A topic the user did not make (another owner) can be neither restyled nor deleted there.
            tx.Select(tx.Text.IndexOf("More"), 4);
            tx.TextFields.Add(new TextField("More") { Name = "<isqfield name=\"More\" id=\"1\" type=\"topic\" owner=\"generator\" />", Editable = false });
            tx.SelectionStart = tx.Text.IndexOf("More") + 1;
            Assert.False(ShellHost.Field<RibbonButton>(form, "ribBtnObjTopicCustom").Enabled);
            Assert.False(ShellHost.Field<RibbonButton>(form, "ribBtnObjTopicDelete").Enabled);

            tx.Select(0, 5);
            ShellHost.Call(form, "textControl1_MouseUp", tx, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.False(objects.Visible);
        }

        [Fact]
        public void Keys_ALockedTopicRefusesTypingAndDeleteRemovesIt()
        {
            TextField topic = CreateTopic("Problem");

            // At the start of the heading line, just before the locked field.
            tx.Select(topic.Start - 1, 0);
            KeyEventArgs typing = new KeyEventArgs(Keys.A);
            ShellHost.Call(form, "textControl1_KeyDown", tx, typing);
            KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
            ShellHost.Call(form, "textControl1_KeyDown", tx, enter);
            Assert.True(typing.SuppressKeyPress);
            Assert.False(enter.SuppressKeyPress);

            // Cut and paste, of a plain copy and of one that holds the heading, over a selection that holds it change nothing.
            string text = tx.Text;
            tx.Select(0, 5);
            ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Control | Keys.C));
            foreach (Keys key in new[] { Keys.V, Keys.C, Keys.X, Keys.V })
            {
                tx.Select(6, topic.Start + topic.Length + 3 - 6);
                ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Control | key));
                Assert.Equal(text, tx.Text);
                Assert.Same(topic, tx.TextFields.GetItem(topic.ID));
            }

            tx.SelectionStart = topic.Start;
            DialogAnswer.Run(() => ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Delete)), "Delete topic: Problem", "Yes");
            Assert.Empty(tx.TextFields);
            Assert.DoesNotContain("Problem", tx.Text);
        }

        private HypertextLink Link()
        {
            foreach (TextField f in tx.TextFields)
            {
                return f as HypertextLink;
            }
            return null;
        }

        [Fact]
        public void Hyperlink_InsertEditOpenAndRemove()
        {
            // A link made of one word keeps the text and its paragraphs as they were.
            string text = tx.Text;
            Select("Problem");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => Find<TextBox>(f, "txtUrl").Text = "https://example.com/a", "OK");
            Assert.Equal(text, tx.Text);
            Assert.Equal("Problem", Link().Text);
            Assert.Equal("https://example.com/a", Link().Target);

            string shown = null;
            Select("Problem");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => { shown = Find<TextBox>(f, "txtUrl").Text; Find<TextBox>(f, "txtUrl").Text = "/tmp/page.htm"; }, "OK");
            Assert.Equal("https://example.com/a", shown);
            Assert.Equal("/tmp/page.htm", Link().Target);
            Assert.Equal(text, tx.Text);

            // With the caret in the link and nothing selected, the dialog opens on the link's address.
            tx.Select(tx.Text.IndexOf("Problem") + 2, 0);
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => shown = Find<TextBox>(f, "txtUrl").Text, "Cancel");
            Assert.Equal("/tmp/page.htm", shown);

            // A click on a link to a local page opens it in the browser window.
            tx.SelectionStart = tx.Text.IndexOf("Problem") + 2;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tx, new object[] { EventArgs.Empty });
            Assert.True(frmBrowser.Instance.Visible);
            frmBrowser.Instance.Close();

            Select("Problem");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink", f => { }, "Remove link");
            Assert.Null(Link());
            Assert.Equal(text, tx.Text);

            // Inside a line, a link's new text and its removal keep the words around it.
            tx.Load("The drone is loud at night.", StringStreamType.PlainText);
            Select("loud");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => Find<TextBox>(f, "txtUrl").Text = "https://example.com/b", "OK");
            Select("loud");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => Find<TextBox>(f, "txtText").Text = "noisy", "OK");
            Assert.Equal("noisy", Link().Text);
            Assert.Equal("The drone is noisy at night.", tx.Text);
            Select("noisy");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink", f => { }, "Remove link");
            Assert.Null(Link());
            Assert.Equal("The drone is noisy at night.", tx.Text);

            // Right after a topic's heading, a new text and the removal keep the locked heading and the break after the link.
            tx.Load("Noise of the rotors\r\nNext line.", StringStreamType.PlainText);
            TextField topic = CreateTopic("Noise of the rotors");
            tx.Select(topic.Start - 1 + topic.Length, 0);
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => { Find<TextBox>(f, "txtText").Text = "(map)"; Find<TextBox>(f, "txtUrl").Text = "https://example.com/map"; }, "OK");
            text = tx.Text.Replace("(map)", "(the map)");
            Select("(map)");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => Find<TextBox>(f, "txtText").Text = "(the map)", "OK");
            Assert.Equal(text, tx.Text);
            Select("(the map)");
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink", f => { }, "Remove link");
            Assert.Equal(text, tx.Text);
            Assert.Null(Link());
            Assert.Equal("Noise of the rotors", topic.Text);
            Assert.False(topic.Editable);

            // Styled as a link without an address, the selection opens the dialog on its text.
            Select("Next line.");
            tx.Selection.FormattingStyle = "A";
            Answer(() => ShellHost.Call(form, "ribBtnHyperlink_Click", null, EventArgs.Empty), "Hyperlink",
                f => shown = Find<TextBox>(f, "txtText").Text, "Cancel");
            Assert.Equal("Next line.", shown);
        }

        [Fact]
        public void BasicView_TheTopicListFollowsTheHeadingTheNavigatorReports()
        {
            frmMain basic = ShellHost.Start();
            try
            {
                ShellHost.Call(basic, "ribBtnWizard_Click", null, EventArgs.Empty);
                // The questionnaire project's topics, with the ids the wizard numbers them by.
                TextControl doc = ShellHost.Field<TextControl>(basic, "textControl1");
                doc.Load("Situation\r\ntext\r\nProblem\r\nmore", StringStreamType.PlainText);
                string[] titles = { "Situation", "Problem" };
                for (int i = 0; i < 2; i++)
                {
                    doc.Select(doc.Text.IndexOf(titles[i]), titles[i].Length);
                    doc.TextFields.Add(new TextField(titles[i]) { Name = "<isqfield name=\"\" id=\"" + (i + 1) + "\" type=\"topic\" owner=\"generator\" />", Editable = false });
                    doc.Selection.FormattingStyle = "Heading 1";
                }
                ShellHost.Call(basic, "RefreshNavigatorList");

                doc.Select(doc.Text.IndexOf("more"), 0);
                ShellHost.Call(basic, "thumbnail_ThumbPageSelected", null, EventArgs.Empty);

                Assert.Equal("2", ShellHost.Field<ToolStripComboBox>(basic, "toolStripTopics").ComboBox.SelectedValue);
            }
            finally
            {
                DialogAnswer.Run(() => basic.Close(), "ISQ", "No");
            }
        }
    }
}
