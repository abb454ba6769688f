using System;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.LicenseCrypt;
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
            Form = new frmMain(new string[0]);
            typeof(frmMain).GetField("lic1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, new LicenseCryptManager("", ""));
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
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Text == caption)
                    {
                        timer.Stop();
                        fill(f);
                        foreach (Control c in f.Controls)
                        {
                            if (c is Button && c.Text == button)
                            {
                                ((Button)c).PerformClick();
                            }
                        }
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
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

            tx.SelectionStart = topic.Start;
            DialogAnswer.Run(() => ShellHost.Call(form, "ribBtnObjTopicDelete_Click", null, EventArgs.Empty), "Delete topic: Market", "Yes");
            Assert.Empty(tx.TextFields);
            Assert.DoesNotContain("Market", tx.Text);
            Assert.Empty(Topics.Items);
        }
    }
}
