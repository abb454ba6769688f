/*
 * End-to-end tests of diagrams in the main window, frmMain, started once by the class fixture and
 * shared by every test in the class. The tests reach the window's private handlers and fields
 * through ShellHost.Call, ShellHost.Field and ShellHost.Press, or through reflection. They check
 * the TextControl document's text fields, typed "diagram" or "direction" with attributes such as
 * id, name, dgrid, refid, nodelist and formulatetype, together with the PfLauncher's state.
 * Because the document outlives each test, diagrams are looked up by a name or id that is unique
 * in it, and each test closes the diagram windows it opens. Confirmation prompts carry the product
 * name as their caption and are answered through DialogAnswer.Run with the button's text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.BaseTextField;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.Shell;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    /// <summary>The main window, started once for the diagram tests.</summary>
    public class ShellDiagramFixture : IDisposable
    {
        /// <summary>
        /// Set once, when the fixture starts the window; the tests read its private fields through
        /// it.
        /// </summary>
        public frmMain Form { get; private set; }

        public ShellDiagramFixture()
        {
            Form = ShellHost.Start();
        }

        /// <summary>Closes the window, not saving the changed document.</summary>
        public void Dispose()
        {
            // The caption to answer is read from the window's private idProductName field.
            DialogAnswer.Run(() => Form.Close(), ShellHost.Field<string>(Form, "idProductName"), "No");
        }
    }

    /// <summary>
    /// Problem-formulation diagrams in the document: made through the name dialog, imported from a .prb, opened,
    /// renamed, deleted and listed; directions submitted from a diagram's window into the document, refined, and
    /// the contextual object panels for the field at the caret.
    /// </summary>
    public class ShellDiagramTests : IClassFixture<ShellDiagramFixture>
    {
        private readonly frmMain form;
        private readonly TextControl editor;
        private readonly PfLauncher launcher;

        public ShellDiagramTests(ShellDiagramFixture fixture)
        {
            form = fixture.Form;
            // Private fields of the main window are read by name, so these strings must match
            // frmMain's field names.
            editor = ShellHost.Field<TextControl>(form, "textControl1");
            launcher = ShellHost.Field<PfLauncher>(form, "launcher");
        }

        /// <summary>Answers the open diagram name dialog with the name.</summary>
        private static void AnswerNameDialog(string name)
        {
            // The dialog must already be showing; its private text box and OK button are reached
            // by reflection, and the OK click commits the name.
            frmEditDiagram dialog = frmEditDiagram.Instance;
            Assert.True(dialog.Visible);
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            ((TextBox)typeof(frmEditDiagram).GetField("txtName", any).GetValue(dialog)).Text = name;
            ((Button)typeof(frmEditDiagram).GetField("btnOK", any).GetValue(dialog)).PerformClick();
        }

        private TextField[] Fields(string type)
        {
            // A snapshot, in the editor's field order, of the fields whose type attribute matches.
            return editor.TextFields.Cast<TextField>().Where(f => BaseTextField.GetTextFieldAttrValue(f, "type") == type).ToArray();
        }

        /// <summary>Writes the line under the topic's heading, once.</summary>
        private void TopicLine(string topic, string line)
        {
            // The check keeps a rerun from adding the line twice to the shared document. The
            // insert goes at the start of the paragraph after the heading, for example at 20 when
            // "Problem formulation\n" starts at 0.
            if (!editor.Text.Contains("\n" + line + "\n"))
            {
                editor.Select(editor.Text.IndexOf(topic + "\n") + topic.Length + 1, 0);
                editor.Selection.Text = line + "\r\n";
            }
        }

        private TextField NewDiagram(string name)
        {
            // The handler opens the name dialog; Single then throws unless exactly one diagram
            // field carries the name.
            ShellHost.Call(form, "ribBtnDgrNew_Click", null, EventArgs.Empty);
            AnswerNameDialog(name);
            return Fields("diagram").Single(f => BaseTextField.GetTextFieldAttrValue(f, "name") == name);
        }

        [Fact]
        public void NewDiagram_NameDialogInsertsTheFieldAndOpensItsWindow()
        {
            // Seeds a line under the topic, so the test can check that the new diagram does not
            // split it.
            TopicLine("Problem formulation", "The rotor noise disturbs us.");
            TextField tf = NewDiagram("Hot cup");

            string id = BaseTextField.GetTextFieldAttrValue(tf, "id");
            // Diagram ids carry the "DGR-" prefix, and the field's visible text is the diagram's
            // name.
            Assert.StartsWith("DGR-", id);
            Assert.Equal("Hot cup", tf.Text);
            // A paragraph of its own, under the topic's heading; the topic's line stays whole.
            Assert.Contains("Problem formulation\n\nHot cup\n", editor.Text);
            Assert.Contains("\nThe rotor noise disturbs us.\n", editor.Text);
            Assert.Equal("Hot cup", launcher.GetPfName(id));
            // Making the diagram also opens its window.
            Assert.True(launcher.GetActiveForm(id).Visible);
            launcher.Close();
        }

        private void Caret(TextField tf)
        {
            // A zero-length selection at the field's start is the caret position from which the
            // menu handlers find the diagram.
            editor.Selection.Start = tf.Start;
            editor.Selection.Length = 0;
        }

        [Fact]
        public void ImportPrb_InsertsTheDiagramNamedAfterTheFileWithItsContent()
        {
            // The diagram is named after the file's name without the extension, so this name has
            // to be unique in the document.
            string file = Path.Combine(Path.GetTempPath(), "Coffee cup.prb");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><!--Problem Formulator--><diagram><node id=\"1\" type=\"useful\" text=\"Hold coffee\" />"
                + "<node id=\"2\" type=\"harmful\" text=\"Burns the hand\" /><link from=\"1\" to=\"2\" type=\"causes\" /></diagram>");

            // InsertPf returns true for a file holding diagram XML; it inserts the field and opens
            // the window with the file's two nodes and one link.
            Assert.True((bool)ShellHost.Call(form, "InsertPf", file));

            TextField tf = Fields("diagram").Single(f => BaseTextField.GetTextFieldAttrValue(f, "name") == "Coffee cup");
            string id = BaseTextField.GetTextFieldAttrValue(tf, "id");
            frmPf window = (frmPf)launcher.GetActiveForm(id);
            Assert.True(window.Visible);
            Assert.Equal(2, window.lstElements.Items.Count);
            Assert.Single(window.lstLinks.Items);
            launcher.Close();
            // The same path, rewritten with text that is not a diagram, makes InsertPf return
            // false.
            File.WriteAllText(file, "not a diagram");
            Assert.False((bool)ShellHost.Call(form, "InsertPf", file));
        }

        [Fact]
        public void OpenRenameAndList_ReachTheDiagramAtTheCaret()
        {
            TextField tf = NewDiagram("Kettle");
            string id = BaseTextField.GetTextFieldAttrValue(tf, "id");
            launcher.Close();

            Caret(tf);
            // Open finds the diagram from the caret and shows its window again after Close.
            ShellHost.Call(form, "openToolStripMenuDiagram_Click", null, EventArgs.Empty);
            Assert.True(launcher.GetActiveForm(id).Visible);
            launcher.Close();

            Caret(tf);
            // Rename reuses the name dialog; the name attribute, the field's text, the launcher's
            // name and the window caption all change together.
            ShellHost.Call(form, "renameToolStripMenuItem_Click", null, EventArgs.Empty);
            AnswerNameDialog("Electric kettle");
            Assert.Equal("Electric kettle", BaseTextField.GetTextFieldAttrValue(tf, "name"));
            Assert.Equal("Electric kettle", tf.Text);
            Assert.Equal("Electric kettle", launcher.GetPfName(id));
            Assert.Equal("Electric kettle", launcher.GetActiveForm(id).Text);
            launcher.Close();

            RibbonButton menu = ShellHost.Field<RibbonButton>(form, "ribBtnDiagram");
            // MouseEnter fills the drop-down with one button per diagram, so it must run before
            // the item is looked up by its text.
            ShellHost.Call(form, "ribBtnDiagram_MouseEnter", null, null);
            RibbonButton item = menu.DropDownItems.OfType<RibbonButton>().Single(b => b.Text == "Electric kettle");
            editor.Selection.Start = 0;
            // With the caret at 0, clicking the item moves the selection onto the diagram's field
            // and opens the diagram's window.
            ShellHost.Call(form, "ribBtnDiagramItem_Click", item, EventArgs.Empty);
            Assert.Equal("Electric kettle", editor.Selection.Text);
            Assert.True(launcher.GetActiveForm(id).Visible);
            launcher.Close();
        }

        private void Press(Keys key)
        {
            ShellHost.Press(editor, key);
        }

        [Fact]
        public void DeleteAndCut_AskThenRemoveTheFieldAndTheDiagram_CtrlXAndCtrlVMoveIt()
        {
            TextField first = NewDiagram("Toaster");
            string firstId = BaseTextField.GetTextFieldAttrValue(first, "id");
            TextField second = NewDiagram("Mixer");
            string secondId = BaseTextField.GetTextFieldAttrValue(second, "id");
            TextField third = NewDiagram("Blender");
            string thirdId = BaseTextField.GetTextFieldAttrValue(third, "id");
            launcher.Close();
            string caption = ShellHost.Field<string>(form, "idProductName");
            string before = editor.Text;
            // After the three removals below the text must equal this, because each removal takes
            // out the field's name and leaves the paragraph breaks around it.
            string text = before.Replace("Toaster", "").Replace("Mixer", "").Replace("Blender", "");

            // The Delete key asks too; answered No, the locked field stays whole.
            Caret(third);
            // The Delete key at the field's start asks first; answered No, both the diagram and
            // the text stay as they were.
            DialogAnswer.Run(() => Press(Keys.Delete), caption, "No");
            Assert.True(launcher.ContainsId(thirdId));
            Assert.Equal(before, editor.Text);
            Caret(third);
            DialogAnswer.Run(() => Press(Keys.Delete), caption, "Yes");
            Assert.False(launcher.ContainsId(thirdId));
            Assert.DoesNotContain("Blender", editor.Text);

            Caret(first);
            // The menu's Delete asks the same question and gives the same result for each answer.
            DialogAnswer.Run(() => ShellHost.Call(form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty), caption, "No");
            Assert.True(launcher.ContainsId(firstId));
            Caret(first);
            DialogAnswer.Run(() => ShellHost.Call(form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty), caption, "Yes");
            Assert.False(launcher.ContainsId(firstId));
            Assert.DoesNotContain(Fields("diagram"), f => BaseTextField.GetTextFieldAttrValue(f, "id") == firstId);
            Assert.DoesNotContain("Toaster", editor.Text);

            Caret(second);
            // Ctrl+X also asks, removes the diagram from the launcher and puts its Pf on the
            // clipboard under "DiagramFormat".
            DialogAnswer.Run(() => Press(Keys.Control | Keys.X), caption, "Yes");
            Assert.False(launcher.ContainsId(secondId));
            Assert.Equal(text, editor.Text);
            Id.Core.IdObjects.IdObj.Pf copied = (Id.Core.IdObjects.IdObj.Pf)Clipboard.GetData("DiagramFormat");
            Assert.Equal(secondId + " Mixer", copied.Id + " " + copied.Title);

            // Ctrl+V pastes the cut diagram as a new one, with its content.
            editor.Select(editor.TextLength, 0);
            // The paste at the end of the text inserts a field named "Mixer" whose content equals
            // the cut diagram's XmlContent.
            Press(Keys.Control | Keys.V);
            string pasted = BaseTextField.GetTextFieldAttrValue(Fields("diagram").Single(f => BaseTextField.GetTextFieldAttrValue(f, "name") == "Mixer"), "id");
            Assert.Equal(copied.XmlContent, launcher.GetPfContent(pasted));
            launcher.Close();

            // Ctrl+A selects the whole text, which ends in an empty paragraph.
            editor.Select(editor.TextLength, 0);
            // An empty paragraph is appended so the text ends in one; Ctrl+A must still cover the
            // whole length.
            editor.Selection.Text = "\r\n";
            Press(Keys.Control | Keys.A);
            Assert.Equal(editor.TextLength, editor.SelectionLength);

            // Deleted through the editor it stands in, the diagram's text goes with it.
            editor.Select(editor.TextLength, 0);
            NewDiagram("Kettle");
            // DeleteDiagram is found by its parameter types (TextControl, bool) and invoked on the
            // main editor with false.
            DialogAnswer.Run(() => typeof(frmMain).GetMethod("DeleteDiagram", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(TextControl), typeof(bool) }, null)
                .Invoke(form, new object[] { editor, false }), caption, "Yes");
            Assert.DoesNotContain("Kettle", editor.Text);
        }

/// <summary>
        /// A new diagram whose harmful "Cup burns the hand" is caused by the useful "Hold hot coffee": the
        /// directions formulated for the harmful element are all submitted. Returns the diagram's id.
        /// </summary>
        private string SubmitDirections(string name)
        {
            string id = BaseTextField.GetTextFieldAttrValue(NewDiagram(name), "id");
            frmPf window = (frmPf)launcher.GetActiveForm(id);
            window.txtText.Text = "Hold hot coffee";
            // Type 0 is the useful kind and type 1 the harmful kind, so "Hold hot coffee" gets id
            // 1 and "Cup burns the hand" gets id 2.
            window.cboType.SelectedIndex = 0;
            window.btnAdd.PerformClick();
            window.txtText.Text = "Cup burns the hand";
            window.cboType.SelectedIndex = 1;
            window.btnAdd.PerformClick();
            window.lstElements.SelectedIndex = 0;
            // Links the useful element (index 0) to entry 1 of the link-to list, the harmful
            // element.
            window.cboLinkTo.SelectedIndex = 1;
            window.btnLink.PerformClick();
            window.lstElements.SelectedIndex = 1;
            // Formulating for the harmful element, with its one neighbour, gives three directions;
            // all of them are checked and submitted, and the checks are cleared afterwards.
            window.btnFormulate.PerformClick();
            for (int i = 0; i < window.clbDirections.Items.Count; i++)
            {
                window.clbDirections.SetItemChecked(i, true);
            }
            window.btnSubmit.PerformClick();
            Assert.Empty(window.clbDirections.CheckedItems);
            launcher.Close();
            return id;
        }

        private TextField Direction(string dgrid, string refid)
        {
            // The refid is a code such as "1" or a PF signature such as "|PF=5|"; Single requires
            // exactly one match within the diagram.
            return Fields("direction").Single(f => BaseTextField.GetTextFieldAttrValue(f, "dgrid") == dgrid
                && BaseTextField.GetTextFieldAttrValue(f, "refid") == refid);
        }

        [Fact]
        public void SubmitDirections_TitleAndDirectionFieldsGoUnderTheDirectionsTopic()
        {
            TopicLine("Directions", "Make the rotors quieter.");
            string id = SubmitDirections("Coffee to go");

            // Line ends are normalised so the index and Contains checks can use "\n".
            string text = editor.Text.Replace("\r\n", "\n");
            int title = text.IndexOf("Directions formulated from \"Coffee to go\"");
            // The title must lie between the Directions heading and the Ideas heading.
            Assert.True(title > text.IndexOf("\nDirections\n") && title < text.IndexOf("\nIdeas\n"));
            // Each row is id|refid|nodelist|name. The third refid carries its own bars, so
            // "3||PF=5||2,1" is id 3, refid "|PF=5|" and node list "2,1" (the harmful element,
            // then its neighbour).
            string[] expected =
            {
                "1|1|2|Find a way to eliminate, reduce or prevent {Cup burns the hand}.",
                "1|2|2,1|Find a way to prevent {Cup burns the hand} without giving up (Hold hot coffee).",
                "3||PF=5||2,1|Find a way to obtain {Cup burns the hand} that does not require (Hold hot coffee).",
            };
            Assert.Equal(expected, Fields("direction").Where(f => BaseTextField.GetTextFieldAttrValue(f, "dgrid") == id)
                .Select(f => string.Join("|", new[] { "id", "refid", "nodelist", "name" }.Select(a => BaseTextField.GetTextFieldAttrValue(f, a)))).ToArray());
            TextField last = Direction(id, "|PF=5|");
            Assert.Equal("pf", BaseTextField.GetTextFieldAttrValue(last, "formulatetype"));
            // The field's visible text drops the braces and brackets that the name attribute
            // keeps.
            Assert.Equal("Find a way to obtain Cup burns the hand that does not require Hold hot coffee.", last.Text);
            // The directions lie after their title and before the Ideas heading.
            Assert.True(title < Direction(id, "1").Start && last.Start < text.IndexOf("\nIdeas\n"));
            // Each in a paragraph of its own; the topic's line stays whole after them.
            Assert.Contains("\n" + last.Text + "\n", text);
            Assert.Contains("\nMake the rotors quieter.\n", text);

            // The topic list, read before these inserts, still shows the topics and leads to them.
            ToolStripComboBox topics = ShellHost.Field<ToolStripComboBox>(form, "toolStripTopics");
            Assert.Equal(new[] { "Situation", "Problem formulation", "Directions", "Ideas", "Review" },
                topics.Items.Cast<object>().Select(topics.ComboBox.GetItemText).ToArray());
            // Selecting an entry selects that heading in the editor, so index 3 selects "Ideas".
            topics.SelectedIndex = 3;
            Assert.Equal("Ideas", editor.Selection.Text);
            // also after the last insert is undone
            form.Undo();
            topics.SelectedIndex = 4;
            Assert.Equal("Review", editor.Selection.Text);
            form.Redo();

            // Submitted with the caret inside a field, a direction keeps its diagram's id and the AI answer.
            editor.Select(last.Start, 0);
            // InsertDirections takes the event args, the diagram id and the AI answer; the caret
            // sits at the start of an existing direction field.
            ShellHost.Call(form, "InsertDirections", new PfLauncherEventArgs("1", "1. Cool the cup.", "", "direction", "direction", "1", "2", "pf"), id, "Use a sleeve.");
            TextField ai = Fields("direction").Single(f => f.Text.Contains("Cool the cup"));
            Assert.Equal(id, BaseTextField.GetTextFieldAttrValue(ai, "dgrid"));
            Assert.Contains("Use a sleeve.", BaseTextField.GetTextFieldAttrValue(ai, "aitext"));
        }

        /// <summary>The page of the open refine window.</summary>
        private static Form RefinePage(out string html)
        {
            // The refine window is found by name among the open forms, and its page is read from
            // its private editor field.
            Form refine = Application.OpenForms["frmRefine"];
            html = ((Id.Core.LiteBrowser.Editor)refine.GetType().GetField("editor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(refine)).DocumentText;
            return refine;
        }

        [Fact]
        public void Refine_ListsTheRulesOfTheDirectionsCodeAndInsertsTheCheckedOnes()
        {
            string id = SubmitDirections("Tea mug");
            string html;

            // A code 1, 2 or 3: the rules of the project's tab product, by the code.
            Caret(Direction(id, "1"));
            // For the direction with refid "1" the refine button lists two rules, numbered 1 and 2
            // and with empty urls, with the element's name filled in.
            ShellHost.Call(form, "ribBtnObjRef_Click", null, EventArgs.Empty);
            RefinePage(out html);
            Assert.Contains("<DATA id='1' text='Find a way to make {Cup burns the hand} harmless' url='' />", html);
            Assert.Contains("<DATA id='2' text='Find a way to use {Cup burns the hand} for something useful' url='' />", html);

            // A PF signature: the rules of the formulate type, by the direction type.
            Caret(Direction(id, "|PF=5|"));
            // For the "|PF=5|" direction the rules listed are a different pair, which name the
            // neighbour in round brackets.
            ShellHost.Call(form, "ribBtnObjRef_Click", null, EventArgs.Empty);
            Form refine = RefinePage(out html);
            Assert.Contains("<DATA id='1' text='Find a way to obtain {Cup burns the hand} in advance' url='' />", html);
            Assert.Contains("<DATA id='2' text='Find a way to detect (Hold hot coffee) before it is needed' url='' />", html);

            // The page submits the checked one: it goes into the document as a refine direction.
            object page = refine.GetType().GetField("docHandler").GetValue(refine);
            // The island runs from "<XMLDATA>" up to the end of "</XMLDATA>", whose 10 characters
            // are added to the end index.
            string island = html.Substring(html.IndexOf("<XMLDATA>"), html.IndexOf("</XMLDATA>") + 10 - html.IndexOf("<XMLDATA>"));
            page.GetType().GetMethod("SubmitChecked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { island, new System.Collections.Generic.List<string> { "2" } });
            refine.Close();
            // The checked rule 2 is inserted as a direction field whose name keeps the brackets,
            // while its text drops them.
            TextField refined = Fields("direction").Single(f => BaseTextField.GetTextFieldAttrValue(f, "name") == "Find a way to detect (Hold hot coffee) before it is needed");
            Assert.Equal("Find a way to detect Hold hot coffee before it is needed", refined.Text);
            // The refined direction lands after the direction it was refined from.
            Assert.True(refined.Start > Direction(id, "|PF=5|").Start);
            // It stands in a paragraph of its own, without a label, and the line after it (the Ideas heading when the
            // document holds no other directions) stays a line of its own.
            Assert.Contains("\n" + refined.Text + "\n", editor.Text);
            Assert.Contains("\nIdeas\n", editor.Text);
        }

        [Fact]
        public void ObjectsTab_ShowsThePanelOfTheFieldClickedIn()
        {
            string id = SubmitDirections("Teapot");
            RibbonTab objects = ShellHost.Field<RibbonTab>(form, "ribTabObjects");
            Ribbon ribbon = ShellHost.Field<Ribbon>(form, "ribbon1");
            Func<string, RibbonButton> button = name => ShellHost.Field<RibbonButton>(form, name);
            Action<int> click = pos =>
            {
                editor.Selection.Start = pos;
                // Calls the editor's mouse-up handler directly with a left click at the given
                // caret position, as a click in the text would.
                ShellHost.Call(form, "textControl1_MouseUp", editor, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            };

            click(Fields("diagram").Single(f => BaseTextField.GetTextFieldAttrValue(f, "id") == id).Start);
            Assert.True(objects.Visible);
            // A click in a diagram field shows the Objects tab, makes it the active tab and
            // enables only the diagram buttons.
            Assert.Equal("CONTEXT_OBJECT_TOOLS", ribbon.ActiveTab.Value);
            Assert.True(button("ribBtnObjDiagram").Enabled && button("ribPanObjDgrDelete").Enabled);
            Assert.False(button("ribBtnObjTopic").Enabled);

            // A click in a direction field enables the refine button and disables the diagram
            // buttons.
            click(Direction(id, "|PF=5|").Start);
            Assert.True(objects.Visible);
            Assert.True(button("ribBtnObjRef").Enabled);
            Assert.False(button("ribBtnObjDiagram").Enabled || button("ribPanObjDgrDelete").Enabled);

            // At position 0 no diagram or direction field is hit, so the Objects tab hides and
            // HOME becomes the active tab.
            click(0);
            Assert.False(objects.Visible);
            Assert.Equal("HOME", ribbon.ActiveTab.Value);
        }

        [Fact]
        public void SourceAndCopyText_LeadFromTheDocumentToTheDiagram()
        {
            string id = SubmitDirections("Thermos");
            frmPf window = (frmPf)launcher.GetActiveForm(id);

            Caret(Direction(id, "1"));
            // The menu's Opening handler is called first, as it would be before any of its items
            // is clicked, and Source then shows the window of the direction's diagram.
            ShellHost.Call(form, "ContextMenu_Text_Opening", null, new System.ComponentModel.CancelEventArgs());
            ShellHost.Call(form, "ContextMenu_Text_Source_Click", null, EventArgs.Empty);
            Assert.True(window.Visible);

            editor.Selection.Start = editor.Text.Length;
            // "Keep the tea hot" is 16 characters long, so the selection below covers exactly the
            // appended text.
            editor.Selection.Text = "Keep the tea hot";
            editor.Selection.Start = editor.Text.Length - 16;
            editor.Selection.Length = 16;
            ShellHost.Call(form, "ContextMenu_Text_CopyToDiagram_Click", null, EventArgs.Empty);
            // The element is appended as the last entry of the list, whose items pair an
            // XmlElement with the text shown, here with the kind "(useful)" added. The copied text
            // is then marked with a yellow background.
            Assert.Equal("Keep the tea hot (useful)", window.lstElements.Items.Cast<System.Collections.Generic.KeyValuePair<System.Xml.XmlElement, string>>().Last().Value);
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), editor.Selection.TextBackColor.ToArgb());
            launcher.Close();
        }
    }
}
