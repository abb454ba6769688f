/*
 * Tests the handlers that watch one TX Text Control editor. Doc builds an editor holding one field
 * of each kind, inserted through a formatter that works in a scratch control. It then attaches the
 * isq, diagram, direction, idea and link handlers and logs every event they raise as one line of
 * text. Each test drives the editor by moving the caret or selection and by invoking the protected
 * Control click methods. It then compares the log, the selection or the editor's text with what it
 * expects, and the last test checks the top-most message box.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Id.Core.BaseTextField;
using Id.Core.DiagramTextField;
using Id.Core.DirectionTextField;
using Id.Core.HyperLinkTextField;
using Id.Core.IdeaTextField;
using Id.Core.IdObjects;
using Id.Core.IsqTextField;
using Id.Core.TextFieldFormaterHandler;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class TextFieldHandlerTests
    {
        #region Helpers

        /// <summary>
        /// Wraps text in a minimal RTF document with one Arial font at size 20 half-points, turning
        /// each newline into a paragraph break; "&lt;~&gt;\n[Text]" becomes "...\fs20 &lt;~&gt;\par
        /// [Text]}", and an empty string gives a document with no text.
        /// </summary>
        private static string Rtf(string text)
        {
            return @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\f0\fs20 " + text.Replace("\n", @"\par ") + "}";
        }

        /// <summary>
        /// The editor and the handlers over it, each event logged as "Event id name url type [extra]".
        /// </summary>
        private class Doc
        {
            public TextControl Editor = new TextControl();
            /// <summary>
            /// Only the formatter writes here; after each insertion its whole content is copied
            /// into the editor.
            /// </summary>
            public TextControl Scratch = new TextControl();
            public TextFieldFormatter Formatter;
            public List<string> Log = new List<string>();
            public IsqTextField Isq;
            public DiagramTextField Diagram;
            public DirectTextField Direct;
            public IdeaTextField Idea;
            public LinkTextField Link;

            /// <summary>
            /// One field of each type, inserted as the shell does: the formatter builds it in a scratch control
            /// whose RTF goes into the editor's selection, here each on a line of its own.
            /// </summary>
            public Doc()
            {
                // Templates are keyed by field type, each one a full RTF document; the hyperlink
                // type has no entry.
                Formatter = new TextFieldFormatter(Scratch, new Dictionary<string, string>
                {
                    { "isq", Rtf("") },
                    { "diagram", Rtf("[Diagram]") },
                    { "direction", Rtf("") },
                    { "idea", Rtf("<~>\n[Text]") },
                });
                // This must be subscribed before the first insertion, because in this class it is
                // the only path from the scratch control to the editor; the scratch RTF replaces
                // the editor's current selection, which NewLine has left as a caret at the end.
                Formatter.TextFieldFormatterCreated += (s, e) =>
                {
                    string buff;
                    Scratch.Save(out buff, StringStreamType.RichTextFormat);
                    Editor.Selection.Load(buff, StringStreamType.RichTextFormat);
                };
                // A field-free first line means offsets 0 and 2 lie outside every field, which the
                // tests rely on.
                Editor.Text = "Start";
                NewLine();
                Formatter.InsertFormattedText("Problem", "topic.htm", "topic");
                NewLine();
                Formatter.InsertFormattedText("Light car", "dgr.htm", "diagram");
                NewLine();
                // This is set before the direction insertion; the tests expect DIR-7 as that
                // field's id in its events, while the other kinds carry an id read from the
                // field's name.
                Formatter.Target = "DIR-7";
                // The entered event is expected to report "2", "3" and "<p>ai</p>" as the diagram
                // code, formulate type and AI text.
                Formatter.InsertFormattedText("Use air", "dir.htm", "direction", "2", "n1", "3", "DGR-1", "<p>ai</p>");
                NewLine();
                IdObj.Idea idea = new IdObj.Idea { Num = 1, Title = "Hollow frame", Rtf = Rtf("Body") };
                // The title format yields the field text "Idea Hollow frame", the key that Field
                // and Id use, while the entered event reports the bare title as its name.
                Formatter.InsertFormattedText(idea, "idea.htm", "idea", "Idea [Title]", false, false, false);
                NewLine();
                Formatter.InsertFormattedText("Site", "http://example.org/", "hyperlink");
                NewLine();

                // The handlers are attached only after every field is in place, so the insertions
                // leave nothing in the log.
                Isq = new IsqTextField(Editor);
                Isq.IsqTextFieldEntered += (s, e) => Log.Add("IsqEntered " + e.Id + " " + e.Name + " " + e.Url + " " + e.Type);
                Isq.IsqTextFieldClicked += (s, e) => Log.Add("IsqClicked " + e.Id);
                Diagram = new DiagramTextField(Editor);
                Diagram.DiagramFieldEntered += (s, e) => Log.Add("DiagramEntered " + e.Id + " " + e.Name + " " + e.Url + " " + e.Type);
                Diagram.DiagramClicked += (s, e) => Log.Add("DiagramClicked " + e.Id);
                Diagram.DiagramDoubleClicked += (s, e) => Log.Add("DiagramDoubleClicked " + e.Id);
                Diagram.DiagramEventHandled += (s, e) => Log.Add("DiagramHandled " + e.Id + " " + e.Name);
                Direct = new DirectTextField(Editor);
                Direct.DirectTextFieldEntered += (s, e) => Log.Add("DirectEntered " + e.Id + " " + e.Name + " " + e.Url + " " + e.Type
                    + " " + e.DiagramCode + " " + e.FormulateType + " " + e.AIText);
                Direct.DirectTextFieldClicked += (s, e) => Log.Add("DirectClicked " + e.Id);
                Direct.DirectTextFieldDoubleClicked += (s, e) => Log.Add("DirectDoubleClicked " + e.Id);
                Idea = new IdeaTextField(Editor);
                Idea.IdeaEntered += (s, e) => Log.Add("IdeaEntered " + e.Id + " " + e.Name + " " + e.Url + " " + e.Type);
                Idea.IdeaClicked += (s, e) => Log.Add("IdeaClicked " + e.Id);
                Idea.IdeaDoubleClicked += (s, e) => Log.Add("IdeaDoubleClicked " + e.Id);
                Link = new LinkTextField(Editor);
                // A hyperlink's event id is expected to be empty, which leaves two spaces after
                // LinkEntered.
                Link.HyperLinkEntered += (s, e) => Log.Add("LinkEntered " + e.Id + " " + e.TextField.Text + " " + e.Url + " " + e.Type);
                Link.HyperLinkClicked += (s, e) => Log.Add("LinkClicked " + e.Url);
                Link.HyperLinkDoubleClicked += (s, e) => Log.Add("LinkDoubleClicked " + e.Url);
            }

            /// <summary>
            /// Moves the caret to the end and types a line break, so the next insertion starts on a
            /// line of its own.
            /// </summary>
            private void NewLine()
            {
                Editor.Select(Editor.TextLength, 0);
                Editor.Selection.Text = "\n";
            }

            /// <summary>
            /// Returns the first field whose text matches exactly, or null, so Id and CaretInto
            /// throw on a text that no field has.
            /// </summary>
            public TextField Field(string text)
            {
                foreach (TextField f in Editor.TextFields)
                {
                    if (f.Text == text)
                    {
                        return f;
                    }
                }
                return null;
            }

            /// <summary>
            /// A field's Name holds an XML element; its id attribute is returned, or an empty
            /// string when it has none.
            /// </summary>
            public string Id(string text)
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(Field(text).Name);
                return xdoc.DocumentElement.GetAttribute("id");
            }

            /// <summary>
            /// The caret into the field's second character (Selection.Start is 0-based, TextField.Start 1-based).
            /// </summary>
            public void CaretInto(string text)
            {
                // Collapsing the selection first makes setting Start leave a caret and not a
                // range.
                Editor.Selection.Length = 0;
                Editor.Selection.Start = Field(text).Start;
            }

            /// <summary>
            /// Invokes a protected Control method such as OnClick by name on the editor, which
            /// raises the matching public event as a real click would.
            /// </summary>
            public void Raise(string method)
            {
                typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Editor, new object[] { EventArgs.Empty });
            }
        }

        #endregion

        /// <summary>
        /// Each case enters a field, moves one character further inside, then clicks and
        /// double-clicks; the isq handler has no double-click subscribed, so its case expects two
        /// entries.
        /// </summary>
        [Fact]
        public void CaretClickAndDoubleClick_RaiseOnlyTheFieldsOwnHandler_WithItsAttributes()
        {
            Doc doc = new Doc();
            string isq = doc.Id("Problem"), dgr = doc.Id("Light car"), idea = doc.Id("Idea Hollow frame");
            var cases = new[]
            {
                new { Text = "Problem", Expected = new[] { "IsqEntered " + isq + " Problem topic.htm topic", "IsqClicked " + isq } },
                new { Text = "Light car", Expected = new[] { "DiagramEntered " + dgr + " Light car dgr.htm diagram", "DiagramClicked " + dgr, "DiagramDoubleClicked " + dgr } },
                new { Text = "Use air", Expected = new[] { "DirectEntered DIR-7 Use air dir.htm direction 2 3 <p>ai</p>", "DirectClicked DIR-7", "DirectDoubleClicked DIR-7" } },
                new { Text = "Idea Hollow frame", Expected = new[] { "IdeaEntered " + idea + " Hollow frame idea.htm idea", "IdeaClicked " + idea, "IdeaDoubleClicked " + idea } },
                new { Text = "Site", Expected = new[] { "LinkEntered  Site http://example.org/ hyperlink", "LinkClicked http://example.org/", "LinkDoubleClicked http://example.org/" } },
            };
            foreach (var c in cases)
            {
                // Each case starts from outside all fields, so entering the next field is a fresh
                // entry.
                doc.Editor.Select(0, 0);
                doc.Log.Clear();
                doc.CaretInto(c.Text);
                // Moving on within the field enters nothing new.
                doc.Editor.Selection.Start = doc.Field(c.Text).Start + 1;
                doc.Raise("OnClick");
                doc.Raise("OnDoubleClick");
                Assert.Equal(c.Expected, doc.Log.ToArray());
            }

            // Outside any field nothing is raised.
            doc.Log.Clear();
            // Offset 2 lies inside "Start", the first line, which holds no field.
            doc.Editor.Select(2, 0);
            doc.Raise("OnClick");
            Assert.Empty(doc.Log);
        }

        /// <summary>
        /// With Cancel set, the first entry should raise nothing; after leaving and re-entering,
        /// exactly one entry is logged and Cancel is false again.
        /// </summary>
        [Fact]
        public void IsqCancel_SkipsTheNextTopicEnteredOnly()
        {
            Doc doc = new Doc();
            doc.Isq.Cancel = true;
            doc.CaretInto("Problem");
            doc.Editor.Select(0, 0);
            doc.CaretInto("Problem");
            Assert.Equal(new[] { "IsqEntered " + doc.Id("Problem") + " Problem topic.htm topic" }, doc.Log.ToArray());
            Assert.False(doc.Isq.Cancel);
        }

        [Fact]
        public void SelectAndRename_ActOnTheRightField()
        {
            Doc doc = new Doc();
            TextField diagram = doc.Field("Light car");
            string id = doc.Id("Light car");

            // The shell's type tests (frmMain.DirectionsAndDiagrams GetDiagramFieldById, GetIdeaFieldById) use these names.
            Assert.Equal(BaseTextField.TextFieldType.Diagram.ToString().ToLower(), doc.Diagram.GetTextFieldType(diagram));
            Assert.Equal(BaseTextField.TextFieldType.Idea.ToString().ToLower(), doc.Idea.GetTextFieldType(doc.Field("Idea Hollow frame")));

            // The field's visible text is renamed in place; the checks below see the new text and
            // name and the unchanged url.
            doc.Diagram.UpdateDiagramName(diagram, "Heavy car");
            doc.Editor.Select(0, 0);
            doc.Log.Clear();
            doc.Diagram.SelectDiagram(diagram);
            Assert.Equal("Heavy car", doc.Editor.Selection.Text);
            Assert.Equal("Heavy car", doc.Diagram.GetPfName(diagram));
            Assert.Equal("dgr.htm", doc.Diagram.GetPfUrl(diagram));
            // Selecting the diagram puts the caret in it: it is entered, then handled.
            Assert.Equal(new[] { "DiagramEntered " + id + " Heavy car dgr.htm diagram", "DiagramHandled " + id + " Heavy car" }, doc.Log.ToArray());
            Assert.Contains("Start\nProblem\n\nHeavy car\n", doc.Editor.Text);

            // The formatter hands over a copy of the field: the editor's field with its id is selected.
            TextField copy = new TextField("Heavy car") { Name = diagram.Name };
            doc.Editor.Select(0, 0);
            doc.Diagram.SelectDiagram(copy, doc.Editor, false);
            // The expected start is the editor field's own position, so the match goes by the id
            // in Name, because the copy has no place in the editor.
            Assert.Equal(diagram.Start - 1, doc.Editor.Selection.Start);
            Assert.Equal("Heavy car", doc.Editor.Selection.Text);

            // The diagram handler is given a direction field here; the selection must follow the
            // field given.
            doc.Diagram.SelectDiagramText(doc.Field("Use air"));
            Assert.Equal("Use air", doc.Editor.Selection.Text);
            // (Mono's RichTextBox stretches a selection there by one character, hence no check of its length.)
            TextField idea = doc.Field("Idea Hollow frame");
            doc.Idea.SelectIdeaText(idea, false);
            Assert.Equal(idea.Start - 1, doc.Editor.Selection.Start);
            // StartsWith lets the selection reach past the field's text.
            Assert.StartsWith("Idea Hollow frame", doc.Editor.Selection.Text);
            doc.Isq.SelectIsqTextField(doc.Field("Problem"));
            Assert.Equal("Problem", doc.Editor.Selection.Text);
        }

        [Fact]
        public void TopMostMessageBox_ShowsOverEveryWindow_AndReturnsTheAnswer()
        {
            DialogResult answer = DialogResult.None;
            // The test expects Run to report the one dialog it met as "top-most Question", and
            // Show to return the No pressed on it.
            List<string> seen = DialogAnswer.Run(() =>
            {
                answer = TopMostMessageBox.Show("Delete?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }, "Question", "No");
            Assert.Equal(new[] { "top-most Question" }, seen);
            Assert.Equal(DialogResult.No, answer);
        }
    }
}
