/*
 * Tests the Navigator, which turns locked topic fields at heading paragraphs into a heading list,
 * an XML tree and a navigator window, and which guards edits around headings. The constructor
 * builds an eleven-paragraph document in a TextControl shown on a form, then attaches the
 * Navigator and records its HeadingSelected and TopicChanged events. Helpers place the caret by
 * paragraph and offset, answer modal dialogs from a timer, flatten the XML tree to text, and open
 * the window after refreshing the tree. Dispose closes every open form so that no window carries
 * over into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Id.Core.BaseTextField;
using Id.Core.Navigator;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class NavigatorTests : IDisposable
    {
        // A TextControl whose key and mouse events a test can raise.
        private class Editor : TextControl
        {
            /// <summary>
            /// KeyDown and KeyUp are raised directly through the protected handlers, so the
            /// Navigator's key handling runs without focus or real input, and the test can read
            /// Handled afterwards.
            /// </summary>
            public void Key(KeyEventArgs e, bool down)
            {
                if (down)
                {
                    OnKeyDown(e);
                }
                else
                {
                    OnKeyUp(e);
                }
            }

            /// <summary>
            /// Raises KeyPress directly; the Backspace guard is checked through the Handled flag of
            /// this event.
            /// </summary>
            public void Press(KeyPressEventArgs e)
            {
                OnKeyPress(e);
            }

            /// <summary>
            /// Raises MouseUp with the left button at (0, 0). The caret comes from the current
            /// selection, not from this point.
            /// </summary>
            public void MouseRelease()
            {
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        /// <summary>
        /// The editor sits on a shown form, and OpenWindow also passes that form as the owner of
        /// the navigator window.
        /// </summary>
        private readonly Form owner = new Form();
        private readonly Editor tx = new Editor();
        private readonly Navigator nav;
        /// <summary>
        /// Every NavigatorHeadingSelected argument in the order raised; tests read the last one.
        /// </summary>
        private readonly List<NavigatorHandlerEventArgs> selected = new List<NavigatorHandlerEventArgs>();
        /// <summary>
        /// Counts NavigatorTopicChanged events, which are raised only when a topic is actually
        /// removed or renamed.
        /// </summary>
        private int topicChanged;

        // Paragraphs: 1 Alpha (H1), 2 body, 3 Beta (H2), 4 body, 5 empty, 6 Gamma (H2), 7 empty, 8 "Loose"
        // (Heading 2 without a field), 9 Open (H1, field left editable), 10 Delta (H1), 11 body.
        public NavigatorTests()
        {
            owner.Controls.Add(tx);
            owner.Show();
            Topic("Heading 1", "Alpha", "ISQ-1", true, true);
            Line("alpha body");
            Topic("Heading 2", "Beta", "ISQ-2", false, true);
            Line("beta body");
            Line("");
            Topic("Heading 2", "Gamma", "ISQ-3", false, true);
            Line("");
            Line("Loose");
            // Paragraph 8 gets a heading style without a topic field, and the heading list is
            // expected to skip it.
            tx.Paragraphs[8].FormattingStyle = "Heading 2";
            // locked is false here, so this field stays editable and deletable, and it is also
            // left out of the heading list.
            Topic("Heading 1", "Open", "ISQ-9", false, false);
            Topic("Heading 1", "Delta", "ISQ-4", false, true);
            Line("delta body");

            // The handlers are attached after construction, so only events raised by the tests are
            // counted.
            nav = new Navigator(tx);
            nav.NavigatorHeadingSelected += (s, e) => selected.Add(e);
            nav.NavigatorTopicChanged += (s, e) => topicChanged++;
        }

        public void Dispose()
        {
            nav.Dispose();
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
            owner.Dispose();
        }

        #region Document

        private void Line(string text)
        {
            // Appends a line break and the text at the very end of the document, so each call
            // starts a new paragraph; an empty text gives an empty paragraph.
            tx.Selection.Start = tx.TextLength;
            tx.Selection.Text = "\n" + text;
        }

        // As frmCreateTopic does: the locked topic field with its XML in a paragraph of its own, then the style.
        private void Topic(string style, string text, string id, bool first, bool locked)
        {
            // Except for the first topic, an empty paragraph is opened first, so the field is
            // added at the start of a paragraph of its own.
            if (!first)
            {
                Line("");
            }
            TextField tf = new TextField();
            // The Name holds the XML that the Navigator reads; the url is derived from the id, so
            // "ISQ-2" gives "help/ISQ-2.htm".
            tf.Name = "<isqfield name=\"" + text + "\" url=\"help/" + id + ".htm\" id=\"" + id + "\" type=\"topic\" owner=\"iwb\" />";
            tf.Text = text;
            // A locked field is neither deletable nor editable, and only such fields count as
            // topics.
            tf.Deleteable = !locked;
            tf.Editable = !locked;
            Assert.True(tx.TextFields.Add(tf));
            // The style goes on the paragraph at the input position, which is the paragraph that
            // has just received the field.
            tx.Paragraphs.GetItem(tx.InputPosition.TextPosition).FormattingStyle = style;
        }

        private void Caret(int paragraph, int offset)
        {
            // Selection.Start is one less than a paragraph's Start at its first character, which
            // the tree-move assertion also expects; Caret(4, 2) puts the caret two characters into
            // paragraph 4.
            tx.Selection.Start = tx.Paragraphs[paragraph].Start - 1 + offset;
            tx.Selection.Length = 0;
        }

        private static string Tree(XElement e)
        {
            // Writes each topic's text, with its child topics in parentheses, recursing to any
            // depth; the constructor's document gives "Alpha(Beta,Gamma),Delta".
            return string.Join(",", e.Elements("topic").Select(t => (string)t.Attribute("text")
                + (t.HasElements ? "(" + Tree(t) + ")" : "")));
        }

        private frmNavigator OpenWindow()
        {
            // The tree is refreshed first so that the window is opened with the current
            // HeadingsXML. The newest frmNavigator is returned.
            nav.RefreshHeadingTree();
            nav.ShowNavigator(nav.HeadingsXML, owner);
            return Application.OpenForms.OfType<frmNavigator>().Last();
        }

        // Answers the dialogs a call opens, in order, from a timer; returns their captions.
        private static List<string> Answer(Action call, params Action<Form>[] answers)
        {
            // Forms already answered, so that no dialog is answered twice and each answer goes to
            // the next dialog in turn.
            List<Form> done = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // Takes the newest modal form not yet answered; any dialogs beyond the given
                // answers are left open.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && !done.Contains(o));
                if (f != null && done.Count < answers.Length)
                {
                    done.Add(f);
                    answers[done.Count - 1](f);
                }
            };
            timer.Start();
            // The call blocks while its dialog is modal, but the modal message loop still runs the
            // timer's ticks, and these answer the dialog.
            call();
            timer.Stop();
            // Returns the captions in the order the dialogs were answered.
            return done.Select(f => f.Text).ToList();
        }

        #endregion

        [Fact]
        public void HeadingListAndTree_HoldLockedTopicFieldsAtHeadingStarts_NestedByLevel()
        {
            nav.RefreshHeadingList();
            // Loose has no field and Open's field is editable, so neither is listed.
            Assert.Equal(new[] { "Alpha", "Beta", "Gamma", "Delta" }, nav.Headings.Select(p => p.Text.Trim()));
            Assert.Equal(new[] { "ISQ-1", "ISQ-2", "ISQ-3", "ISQ-4" }, nav.HeadingsEx.Keys);
            // HeadingsEx is keyed by topic id, and its Number is the paragraph number, 10 for
            // Delta.
            Assert.Equal(10, nav.HeadingsEx["ISQ-4"].Number);

            nav.RefreshHeadingTree();
            XElement root = XElement.Parse(nav.HeadingsXML);
            // Beta and Gamma are level 2, so they nest under Alpha; Delta at level 1 closes
            // Alpha's branch.
            Assert.Equal("Alpha(Beta,Gamma),Delta", Tree(root));
            XElement beta = root.Descendants("topic").Single(t => (string)t.Attribute("id") == "ISQ-2");
            // num is the paragraph number and level is the heading level of the topic.
            Assert.Equal("3", (string)beta.Attribute("num"));
            Assert.Equal("2", (string)beta.Attribute("level"));
        }

        [Fact]
        public void HeadingSelected_CarriesTheTopicAboveTheCaret_SourceOnlyForTreeMoves()
        {
            // The caret is inside Beta's body paragraph 4, so the topic above it is Beta, in
            // paragraph 3.
            Caret(4, 2);
            nav.NavigateTopic();
            NavigatorHandlerEventArgs e = selected.Last();
            Assert.Equal("Beta", e.HeadingText.Trim());
            Assert.Equal(3, e.Paragraph.Number);
            Assert.Equal("help/ISQ-2.htm", e.Url);
            Assert.False(e.LoadUrl);
            Assert.Equal("", e.Source);

            // A caret inside a heading paragraph selects that heading's own topic.
            Caret(10, 1);
            nav.NavigateTopic();
            Assert.Equal("Delta", selected.Last().HeadingText.Trim());
            Assert.True(selected.Last().LoadUrl);

            // A move from the tree says so; the next move from the editor does not (slip 1).
            frmNavigator window = OpenWindow();
            // Alpha is selected in the tree; the toolbar's Next then moves to Beta, marks the
            // source "treeView" and puts the caret at the start of Beta's paragraph.
            window.treeView1.SelectedNode = window.treeView1.Nodes[0];
            ToolStrip strip = (ToolStrip)window.treeView1.Parent.Controls["stripNav"];
            strip.Items["btnNext"].PerformClick();
            Assert.Equal("Beta", selected.Last().HeadingText.Trim());
            Assert.Equal("treeView", selected.Last().Source);
            Assert.Equal(tx.Paragraphs[3].Start - 1, tx.Selection.Start);

            // A later move from the editor carries an empty source again.
            Caret(11, 0);
            nav.NavigateTopic();
            Assert.Equal("Delta", selected.Last().HeadingText.Trim());
            Assert.Equal("", selected.Last().Source);
        }

        [Fact]
        public void TreeFollowsTheCaret_AlsoToARootTopicNotAtTheTop()
        {
            frmNavigator window = OpenWindow();

            // NavigateTopic makes the open window select the node named by the topic id.
            Caret(11, 0);
            nav.NavigateTopic();
            Assert.Equal("ISQ-4", window.treeView1.SelectedNode.Name);

            // A mouse release alone also moves the tree selection. Delta, in paragraph 10, is a
            // root node that comes after Alpha's branch.
            Caret(6, 1);
            tx.MouseRelease();
            Assert.Equal("ISQ-3", window.treeView1.SelectedNode.Name);
            Caret(10, 1);
            tx.MouseRelease();
            Assert.Equal("ISQ-4", window.treeView1.SelectedNode.Name);
        }

        [Fact]
        public void RemoveTopic_AfterYes_RemovesFieldAndHeadingLine()
        {
            // The question about Beta is answered No, so all four locked fields stay and no change
            // is reported.
            Caret(3, 1);
            List<string> asked = Answer(nav.RemoveTopic, f => f.DialogResult = DialogResult.No);
            Assert.Equal(new[] { "Delete topic: Beta" }, asked);
            Assert.Equal(4, tx.TextFields.Cast<TextField>().Count(f => !f.Editable));
            Assert.Equal(0, topicChanged);

            Caret(3, 1);
            // After Yes, the field and its heading line are gone, so Beta's body moves up to
            // paragraph 3, right after Alpha's body.
            Answer(nav.RemoveTopic, f => f.DialogResult = DialogResult.Yes);
            Assert.Equal(1, topicChanged);
            Assert.DoesNotContain(tx.TextFields.Cast<TextField>(), f => BaseTextField.GetTextFieldAttrValue(f, "id") == "ISQ-2");
            Assert.Equal("alpha body", tx.Paragraphs[2].Text.Trim());
            Assert.Equal("beta body", tx.Paragraphs[3].Text.Trim());
            nav.RefreshHeadingTree();
            Assert.Equal("Alpha(Gamma),Delta", Tree(XElement.Parse(nav.HeadingsXML)));
        }

        [Fact]
        public void UpdateTopic_WritesTheNewTextIntoTheLockedField_AfterTheRenameQuestion()
        {
            Caret(6, 2);
            // Two dialogs follow in turn: the topic dialog, where the new text is typed and OK is
            // clicked, then the rename question, answered Yes.
            List<string> asked = Answer(() => nav.UpdateTopic("update"),
                f =>
                {
                    f.Controls["txtTopic"].Text = "Gamma two";
                    ((Button)f.Controls["btnOK"]).PerformClick();
                },
                f => f.DialogResult = DialogResult.Yes);

            Assert.Equal("Rename topic: Gamma", asked[1]);
            TextField tf = tx.TextFields.Cast<TextField>().Single(f => BaseTextField.GetTextFieldAttrValue(f, "id") == "ISQ-3");
            Assert.Equal("Gamma two", tf.Text);
            // The renamed field stays locked, paragraph 6 shows the new text, and a heading
            // selection carrying the new text is raised.
            Assert.False(tf.Editable);
            Assert.Equal("Gamma two", tx.Paragraphs[6].Text.Trim());
            Assert.Equal(1, topicChanged);
            Assert.Equal("Gamma two", selected.Last().HeadingText.Trim());
        }

        [Fact]
        public void HeadingList_WithTwoTopicsOfOneId_ListsEveryHeadingAndTheFirstById()
        {
            // A copy of Beta's topic at the end of the document.
            tx.Selection.Start = tx.TextLength;
            // The copy reuses id ISQ-2. Headings lists all five fields, while HeadingsEx keeps the
            // first one, found in paragraph 3.
            Topic("Heading 2", "Beta copy", "ISQ-2", false, true);
            nav.RefreshHeadingList();
            Assert.Equal(5, nav.Headings.Count);
            Assert.Equal(new[] { "ISQ-1", "ISQ-2", "ISQ-3", "ISQ-4" }, nav.HeadingsEx.Keys);
            Assert.Equal(3, nav.HeadingsEx["ISQ-2"].Number);
        }

        [Fact]
        public void KeyGuards_KeepTheBreaksAroundHeadings()
        {
            // Backspace in the empty paragraph after a heading, Delete in the empty one before a heading.
            KeyPressEventArgs back = new KeyPressEventArgs((char)8);
            // Paragraph 7 is the empty one after the Gamma heading, so Backspace there is stopped.
            Caret(7, 0);
            tx.Press(back);
            Assert.True(back.Handled);
            KeyEventArgs del = new KeyEventArgs(Keys.Delete);
            // Paragraph 5 is the empty one before the Gamma heading, so Delete there is stopped.
            Caret(5, 0);
            tx.Key(del, true);
            Assert.True(del.Handled);

            back = new KeyPressEventArgs((char)8);
            // Paragraph 5 follows Beta's body, not a heading, so Backspace there goes through.
            Caret(5, 0);
            tx.Press(back);
            Assert.False(back.Handled);
            del = new KeyEventArgs(Keys.Delete);
            // Paragraph 2 is not empty, so Delete at its start goes through even though a heading
            // follows it.
            Caret(2, 0);
            tx.Key(del, true);
            Assert.False(del.Handled);

            // Backspace in a body paragraph leaves its indent as it was.
            Caret(2, 3);
            // Only KeyUp is raised here; the left indent of the body paragraph must still be 0.
            tx.Key(new KeyEventArgs(Keys.Back), false);
            Assert.Equal(0, tx.Paragraphs[2].Format.LeftIndent);
        }

        [Fact]
        public void OpenWindow_FollowsTopicsAddedAndRemoved_AndOpensEmptyWhenCollapsed()
        {
            // A topic field put before "delta body", which then goes to a paragraph of its own (slip 5).
            frmNavigator window = OpenWindow();
            // With first set to true, no new paragraph is opened, so the field lands at the start
            // of paragraph 11, ahead of "delta body".
            Caret(11, 0);
            Topic("Heading 2", "Epsilon", "ISQ-5", true, true);
            // The caret goes just past the field text, and a line break then splits "delta body"
            // off; the open window gains ISQ-5 as the child of ISQ-4.
            tx.Selection.Start = tx.Paragraphs[11].Start - 1 + "Epsilon".Length;
            tx.Selection.Text = "\n";
            Assert.Equal("ISQ-5", window.treeView1.Nodes["ISQ-4"].Nodes[0].Name);

            // Removing every field and all text leaves the open window with an empty tree.
            tx.TextFields.Clear(false);
            tx.Text = "";
            Assert.Empty(window.treeView1.Nodes);

            // Opening again, collapsed, with no topic left (slip 6).
            window.Close();
            nav.CollapseTopics = true;
            Exception error = null;
            // Application.ThreadException receives exceptions thrown inside message handlers, so
            // an error while opening the collapsed, empty window is recorded instead of being
            // lost.
            ThreadExceptionEventHandler caught = (s, e) => error = e.Exception;
            Application.ThreadException += caught;
            window = OpenWindow();
            Application.ThreadException -= caught;
            Assert.Null(error);
            Assert.Empty(window.treeView1.Nodes);
        }
    }
}
