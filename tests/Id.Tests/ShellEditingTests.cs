/*
 * Drives the main window's editing handlers directly, by reflection through ShellHost, against its
 * TextControl, and checks both the document and the ribbon state that result. The Shell fixture
 * starts the window once for the whole class; every test appends its own paragraph with Write and
 * works from the offset that Write returns, so no test depends on another's text. Input is
 * imitated in three ways: Click calls a form handler, Raise calls a control's protected On…
 * method, and Type sends characters through ShellHost.Send. Drag and Drop chain these calls to
 * stand in for a mouse drag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Id.Core.FileHandler;
using Id.TRIZ.Shell;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// Editing in the main window: the Home tab's character and paragraph formatting, bullets and numbering, the
    /// format painter, the floating format bar, the clipboard (paste special, diagrams), undo/redo and find/replace,
    /// dropped image files and tables.
    /// One window serves the class; each test writes its own paragraph at the end of the document.
    /// </summary>
    public class ShellEditingTests : IClassFixture<ShellEditingTests.Shell>
    {
        /// <summary>
        /// xUnit creates this once before the first test and disposes it after the last, so all
        /// tests share one window and one growing document.
        /// </summary>
        public class Shell : IDisposable
        {
            /// <summary>
            /// Started on construction; the same window reaches every test through the constructor.
            /// </summary>
            public readonly frmMain Form = ShellHost.Start();

            public void Dispose()
            {
                // The dirty flag is cleared before Close, because the tests leave unsaved edits in
                // the shared document.
                ShellHost.Field<FileHandler>(Form, "fileHandler1").setDocumentDirty(false, false);
                Form.Close();
            }
        }

        private readonly frmMain form;
        private readonly TextControl tx;

        /// <summary>
        /// Takes the shared window and reads its private editor field, textControl1, by name.
        /// </summary>
        public ShellEditingTests(Shell shell)
        {
            form = shell.Form;
            tx = ShellHost.Field<TextControl>(form, "textControl1");
        }

        /// <summary>
        /// Writes a new paragraph at the end and gives its start.
        /// </summary>
        private int Write(string text)
        {
            // The caret goes to the very end first, so the new paragraph never splits text left by
            // an earlier test.
            tx.Select(tx.TextLength, 0);
            tx.Selection.Text = "\n" + text;
            // The start is counted back from the new length. For "bold plain" (10 chars) appended
            // to a 50-char document, the length becomes 61 and the start is 51, just after the
            // inserted break. For empty text it is the end itself.
            return tx.TextLength - text.Length;
        }

        private void Click(string handler)
        {
            // Calls the form's private handler of that name with a null sender and empty args, as
            // a click on its ribbon item would.
            ShellHost.Call(form, handler, null, EventArgs.Empty);
        }

        private T Item<T>(string name)
        {
            // Reads the form's private field of that name, cast to T.
            return ShellHost.Field<T>(form, name);
        }

        [Fact]
        public void HomeTab_FormatsTheSelection_AndItsButtonsFollowTheCaret()
        {
            // Only "bold" (4 chars at p) is selected, so bold reaches that word alone, while
            // centring and the indent act on the whole paragraph.
            int p = Write("bold plain");
            tx.Select(p, 4);
            Click("ribBtnFontBold_Click");
            Click("ribParCenter_Click");
            Click("ribBtnIndentRight_Click");
            // Setting the combo's text applies the size. The editor keeps sizes in twips, so 20
            // points reads back as 400 below.
            Item<RibbonComboBox>("ribCmbFontSize").TextBoxText = "20";

            Assert.True(tx.Selection.Bold);
            Assert.Equal(400, tx.Selection.FontSize);
            Assert.Equal(270, tx.Selection.ParagraphFormat.LeftIndent);
            RibbonButton bold = Item<RibbonButton>("ribBtnFontBold");
            // p+7 lies in "plain", which is not bold but sits in the centred paragraph. Bold must
            // be unchecked and Center checked only from moving the caret, with no click.
            tx.Select(p + 7, 0);
            Assert.False(bold.Checked);
            Assert.True(Item<RibbonButton>("ribParCenter").Checked);
            // p+2 is inside "bold", so the button and the size box must show that word's format
            // again.
            tx.Select(p + 2, 0);
            Assert.True(bold.Checked);
            Assert.Equal("20", Item<RibbonComboBox>("ribCmbFontSize").TextBoxText);

            // A click on the checked button takes the format off again.
            tx.Select(p, 4);
            Click("ribBtnFontBold_Click");
            Assert.False(tx.Selection.Bold);
            Assert.False(bold.Checked);

            // Ctrl+L on the centred paragraph aligns it left, as the Left button does.
            ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Control | Keys.L));
            Assert.True(tx.InputFormat.LeftAligned == true);

            // The font colour drop-down shows the whole picker, its first row of swatches too.
            Control picker = Item<Control>("colorPicker1");
            // The ribbon item keeps its drop-down in RibbonItem's private field "view", which is
            // read by reflection so it can be opened as a user would.
            ToolStripDropDownItem colors = (ToolStripDropDownItem)typeof(RibbonItem)
                .GetField("view", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Item<RibbonItem>("ribColorFore"));
            colors.ShowDropDown();
            // DoEvents lets the drop-down lay out before the picker's bounds are measured.
            Application.DoEvents();
            // The picker must lie wholly inside its parent: its top at or below 0 and its bottom
            // within the parent's height. The bounds go into the failure message.
            Assert.True(picker.Top >= 0 && picker.Bottom <= picker.Parent.Height, picker.Bounds.ToString());
            colors.HideDropDown();

            // A size picked at the caret stays, for what is typed there.
            tx.Select(p + 10, 0);
            // p+10 is the paragraph's end, after "plain", with nothing selected, so the size can
            // only go to the input format for what is typed next.
            Item<RibbonComboBox>("ribCmbFontSize").TextBoxText = "16";
            Assert.Equal("16", Item<RibbonComboBox>("ribCmbFontSize").TextBoxText);
            Type(tx, "Big");
            tx.Select(p + 10, 3);
            // The three typed characters carry 16 points, read back as 320 twips, the same factor
            // of 20 as above.
            Assert.Equal(320, tx.Selection.FontSize);
        }

        [Fact]
        public void BulletsAndNumbering_AreChosenFromTheMenus_ToggledByTheButtons_AndSetInTheDialog()
        {
            int p = Write("item");
            // The caret sits inside "item" with no selection; list formats act on its whole
            // paragraph.
            tx.Select(p + 1, 0);
            // The menu entry's handler is given its own button as sender, as the ribbon would give
            // it.
            ShellHost.Call(form, "ribBtn_2_Click", Item<RibbonButton>("ribBtn_2"), EventArgs.Empty);
            Assert.Equal('\u02d7', tx.InputFormat.BulletCharacter);
            Assert.True(Item<RibbonButton>("ribBtnBulletList").Checked);
            // Two clicks of the bullet button toggle the list. The first removes it
            // (BulletCharacter becomes null), and the second brings back the same bullet chosen
            // from the menu.
            Click("ribBtnBulletList_Click");
            Assert.Null(tx.InputFormat.BulletCharacter);
            Click("ribBtnBulletList_Click");
            Assert.Equal('\u02d7', tx.InputFormat.BulletCharacter);

            // Choosing a numbering style replaces the bullets: the number button becomes checked
            // and the bullet button clears.
            ShellHost.Call(form, "ribBtnNum_3_Click", Item<RibbonButton>("ribBtnNum_3"), EventArgs.Empty);
            Assert.Equal(ListType.Numbered, tx.Selection.ListFormat.Type);
            Assert.Equal(NumberFormat.RomanNumbers, tx.InputFormat.StructuredListFormat);
            Assert.True(Item<RibbonButton>("ribBtnNumberList").Checked);
            Assert.False(Item<RibbonButton>("ribBtnBulletList").Checked);
            // Another paragraph is no list.
            tx.Select(0, 0);
            Assert.False(Item<RibbonButton>("ribBtnNumberList").Checked);
            tx.Select(p + 1, 0);
            // The number button, pressed on a numbered paragraph, removes the list.
            Click("ribBtnNumberList_Click");
            Assert.Equal(ListType.NotList, tx.Selection.ListFormat.Type);

            // The dialog captioned "Bullets and Numbering" is answered OK; applying it must mark
            // the document dirty.
            DialogAnswer.Run(() => Click("ribBtnFormatDialog_Click"), "Bullets and Numbering", "OK");
            Assert.True(Item<FileHandler>("fileHandler1").DocumentDirty);
        }

        [Fact]
        public void FormatPainter_CopiesTheFormat_AndPaintsItOnTheNextSelection()
        {
            int p = Write("source target");
            // "source" (6 chars at p) gets italic, 360 twips (18 points), a yellow highlight and
            // superscript; "target" starts at p+7.
            tx.Select(p, 6);
            tx.Selection.Italic = true;
            tx.Selection.FontSize = 360;
            tx.Selection.TextBackColor = System.Drawing.Color.Yellow;
            Click("ribBtnFontSuperScript_Click");
            Assert.True(Item<RibbonButton>("ribBtnFontSuperScript").Checked);
            // The painter is armed: its button stays checked until the painting mouse-up.
            Click("ribBtnPaint_Click");
            Assert.True(Item<RibbonButton>("ribBtnPaint").Checked);

            // The painting is a click of its own, apart from the formatting of the source.
            Application.DoEvents();
            // The target is selected first; the editor's mouse-up handler then paints onto that
            // selection.
            tx.Select(p + 7, 6);
            ShellHost.Call(form, "textControl1_MouseUp", tx, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

            Assert.True(tx.Selection.Italic);
            Assert.Equal(360, tx.Selection.FontSize);
            Assert.True(tx.InputFormat.Superscript);
            Assert.Equal(System.Drawing.Color.Yellow, tx.Selection.TextBackColor);
            // One paint disarms the painter, so its button clears.
            Assert.False(Item<RibbonButton>("ribBtnPaint").Checked);
            // The space between keeps its own format.
            tx.Select(p + 6, 1);
            Assert.False(tx.InputFormat.Superscript);
            // Colours are compared as Color values; any colour other than yellow on the space
            // passes.
            Assert.NotEqual(System.Drawing.Color.Yellow, tx.Selection.TextBackColor);

            // The painted format is one undo step; redo paints it again.
            tx.Select(p + 7, 6);
            // Undo takes back the whole paint at once, while "source" keeps its own 360.
            Click("ribBtnQuickUndo_Click");
            Assert.False(tx.Selection.Italic);
            tx.Select(p, 6);
            Assert.Equal(360, tx.Selection.FontSize);
            // Redo puts the painted size back on "target".
            Click("ribBtnQuickRedo_Click");
            tx.Select(p + 7, 6);
            Assert.Equal(360, tx.Selection.FontSize);
        }

        [Fact]
        public void FormatBar_ShowsNearANewSelection_FormatsIt_AndHidesFarAway()
        {
            int p = Write("floating bar");
            tx.Select(p, 8);
            // Bold is cleared first, so the bar's Bold click below has a change to make.
            tx.Selection.Bold = false;
            // Editor coordinates of the selection's first character. The down and up there stand
            // in for a click that ends the selection.
            System.Drawing.Point sel = tx.GetPositionFromCharIndex(p);
            ShellHost.Call(form, "textControl1_MouseDown", tx, new MouseEventArgs(MouseButtons.Left, 1, sel.X, sel.Y, 0));
            ShellHost.Call(form, "textControl1_MouseUp", tx, new MouseEventArgs(MouseButtons.Left, 1, sel.X, sel.Y, 0));
            // curSelection is where the form places the bar. The assertion needs its Y to be the
            // selection's top less one tool-window caption height.
            System.Drawing.Point at = Item<System.Drawing.Point>("curSelection");
            Assert.Equal(sel.Y - SystemInformation.ToolWindowCaptionHeight, at.Y);
            frmPopUp bar = Item<frmPopUp>("formPopUp");

            // A move 40 pixels to the right of that point must show the bar at opacity 0.6,
            // compared to one decimal place.
            ShellHost.Call(form, "textControl1_MouseMove", tx, new MouseEventArgs(MouseButtons.None, 0, at.X + 40, at.Y, 0));
            Assert.True(bar.Visible);
            Assert.Equal(0.6, bar.Opacity, 1);
            bar.btnBold.PerformClick();
            Assert.True(tx.Selection.Bold);
            Assert.True(bar.btnBold.Checked);
            // The bar's font list holds Font objects; picking the last one must set that font's
            // name on the selection.
            ComboBox fonts = bar.cmbFontName.ComboBox;
            fonts.SelectedIndex = fonts.Items.Count - 1;
            Assert.Equal(((System.Drawing.Font)fonts.SelectedItem).Name, tx.Selection.FontName);

            // At 155 pixels to the right the bar must hide, so the distance that hides it lies
            // somewhere between 40 and 155.
            ShellHost.Call(form, "textControl1_MouseMove", tx, new MouseEventArgs(MouseButtons.None, 0, at.X + 155, at.Y, 0));
            Assert.False(bar.Visible);
        }

        [Fact]
        public void Clipboard_CopyPasteKeepsTheFormat_DropsProtectedFields_AndCutRemoves()
        {
            // The paragraph is "bold " with its first 4 chars bold; a non-editable field LOCKED is
            // then appended at the very end.
            int p = Write("bold ");
            tx.Select(p, 4);
            tx.Selection.Bold = true;
            tx.Select(tx.TextLength, 0);
            tx.TextFields.Add(new TextField("LOCKED") { Editable = false });
            int fields = tx.TextFields.Count;
            // Copies from p to the end, which takes both the text and the locked field.
            tx.Select(p, tx.TextLength - p);
            Click("ribBtnCopy_Click");

            tx.Select(tx.TextLength, 0);
            Click("ribBtnPaste_Click");
            // Locked fields are dropped in a scratch document; the paste lands inline.
            Assert.EndsWith("bold LOCKEDbold LOCKED", tx.Text);
            // The field count is unchanged, so the pasted LOCKED is text only, not a further
            // field.
            Assert.Equal(fields, tx.TextFields.Count);
            // Ten back from the end is just after the pasted "b" (the last ten are "old LOCKED"),
            // so the caret reads the pasted bold.
            tx.Select(tx.TextLength - 10, 0);
            Assert.True(tx.Selection.Bold);

            tx.Select(p, 5);
            // Cuts the original "bold " (5 chars at p); the break before it stays.
            Click("ribBtnCut_Click");
            Assert.EndsWith("\nLOCKEDbold LOCKED", tx.Text);

            // Inside a field nothing is pasted.
            tx.Select(tx.TextLength - 14, 0);
            string before = tx.Text;
            // The refusal is a message box captioned with the product name, read from the form's
            // idProductName. The returned list gives its caption with the "top-most " prefix.
            string product = Item<string>("idProductName");
            Assert.Contains("top-most " + product, DialogAnswer.Run(() => Click("ribBtnPaste_Click"), product, "OK"));
            Assert.Equal(before, tx.Text);

            // A line copied with its break and pasted on an empty line keeps the empty line before the next.
            int a = Write("Line A\n\nLine B");
            // "Line A" and its break are the 7 chars at a, and a+7 is the empty line, so the paste
            // must keep that empty line before "Line B".
            tx.Select(a, 7);
            Click("ribBtnCopy_Click");
            tx.Select(a + 7, 0);
            Click("ribBtnPaste_Click");
            Assert.EndsWith("\nLine A\nLine A\n\nLine B", tx.Text);

            // A line pasted over three whole lines replaces just them, and the last line can still be reached.
            int one = Write("One\nTwo\nThree\nFour\nFive\nSix\n");
            // "One\n" is copied; the 15 chars at one+4 are "Two\nThree\nFour\n", three whole
            // lines.
            tx.Select(one, 4);
            Click("ribBtnCopy_Click");
            tx.Select(one + 4, 15);
            // The returned list must be empty: pasting over whole lines raises no dialog.
            Assert.Empty(DialogAnswer.Run(() => Click("ribBtnPaste_Click"), "", "OK"));
            Assert.EndsWith("\nOne\nOne\nFive\nSix\n", tx.Text);
            // The line index of the last position must equal the number of breaks, so the final
            // line is still counted and reachable.
            Assert.Equal(tx.Text.Count(c => c == '\n'), ((RichTextBox)tx).GetLineFromCharIndex(tx.TextLength));
        }

        [Fact]
        public void PasteSpecial_PastesInTheChosenFormat_AndACopiedDiagramAsANewDiagram()
        {
            // HTML that the clipboard does not give as text is not offered.
            DataObject data = new DataObject(DataFormats.Html, new System.IO.MemoryStream(new byte[] { 60 }));
            // The HTML entry is a one-byte stream, not text, and plain text goes along with it.
            // Passing true keeps the data on the clipboard after the call.
            data.SetText("plain words");
            Clipboard.SetDataObject(data, true);
            // An empty paragraph, so everything from p on is what gets pasted.
            int p = Write("");
            // Only the Paste Special dialog may appear; its OK pastes the plain text.
            Assert.Equal(new[] { "Paste Special" }, DialogAnswer.Run(() => Click("ribBtnPasteSpecial_Click"), "Paste Special", "OK", "", "OK"));
            Assert.Equal("plain words", tx.Text.Substring(p));
            // Formatted text from another program lands inline: the line stays whole.
            Clipboard.SetDataObject(new DataObject(DataFormats.Rtf, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 External \b bold\b0  words\par}"), true);
            // p+6 is right after "plain ". The RTF goes in there, ahead of "words", which is why
            // "words" ends up repeated.
            tx.Select(p + 6, 0);
            DialogAnswer.Run(() => Click("ribBtnPasteSpecial_Click"), "Paste Special", "OK");
            Assert.Equal("plain External bold wordswords", tx.Text.Substring(p));

            // Creates a diagram named Heat through the form's own method; its field is then found
            // by the name DiagramTextField reports for it.
            ShellHost.Call(form, "NewDiagram", "Heat", "");
            Id.Core.DiagramTextField.DiagramTextField diagrams = Item<Id.Core.DiagramTextField.DiagramTextField>("diagramField");
            TextField diagram = tx.TextFields.Cast<TextField>().Single(f => diagrams.GetPfName(f) == "Heat");
            // The caret is one past the field's start, inside it, so the context menu's Copy takes
            // the diagram.
            tx.Select(diagram.Start + 1, 0);
            Click("copyToolStripMenuItem_Click");
            Write("");
            DialogAnswer.Run(() => Click("ribBtnPasteSpecial_Click"), "Paste Special", "OK");
            // Paste Special of a copied diagram must make exactly one new diagram, named with
            // "_copy" added.
            Assert.Single(tx.TextFields.Cast<TextField>(), f => diagrams.GetPfName(f) == "Heat_copy");
        }

        [Fact]
        public void UndoRedo_AndFindReplace_WorkOnTheDocument()
        {
            int p = Write("alpha beta alpha");
            string typed = tx.Text;
            tx.Select(p, 5);
            tx.Selection.Text = "gamma";
            // Undo brings back "alpha" at p, and redo puts "gamma" in again.
            Click("ribBtnQuickUndo_Click");
            Assert.Equal(typed, tx.Text);
            Click("ribBtnQuickRedo_Click");
            Assert.EndsWith("gamma beta alpha", tx.Text);

            tx.Select(p, 0);
            Click("ribBtnReplace_Click");
            // The Replace window is found among the open forms by its caption. In control order,
            // its first text box is the search text and its second the replacement.
            Form replace = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Replace");
            TextBox[] boxes = replace.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = "alpha";
            boxes[1].Text = "delta";
            // Replace All can only meet the second "alpha", since the first became "gamma".
            replace.Controls.OfType<Button>().Single(b => b.Text == "Replace All").PerformClick();
            replace.Close();
            Assert.EndsWith("gamma beta delta", tx.Text);

            tx.Select(p, 0);
            // Find Next from p must select "beta", which follows "gamma " at p+6.
            Click("ribBtnFind_Click");
            Form find = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Find");
            find.Controls.OfType<TextBox>().First().Text = "beta";
            find.Controls.OfType<Button>().Single(b => b.Text == "Find Next").PerformClick();
            find.Close();
            Assert.Equal(p + 6, tx.Selection.Start);
            Assert.Equal("beta", tx.Selection.Text);
        }

        [Fact]
        public void ShiftLeft_GrowsTheSelectionLeftwards()
        {
            Write("Alpha beta gamma");
            tx.Select(tx.TextLength, 0);
            for (int i = 0; i < 5; i++)
            {
                // With shift held, each Left press grows the selection by one character; five
                // presses take "gamma".
                ShellHost.Press(tx, Keys.Left, true);
            }
            Assert.Equal("gamma", tx.Selection.Text);
        }

        [Fact]
        public void UndoAndRedo_LeaveTheCaretAfterWhatTheyPutBack()
        {
            Write("");
            Type(tx, "abc");
            // After undo and redo of "abc", the caret must stand after the restored text, so "d"
            // follows it.
            ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Control | Keys.Z));
            ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Control | Keys.Y));
            Type(tx, "d");
            Assert.EndsWith("\nabcd", tx.Text);
        }

        /// <summary>
        /// Sends each character to the control as message 0x102 with the char code as parameter, so
        /// the control's own key handling types it.
        /// </summary>
        private static void Type(Control control, string text)
        {
            foreach (char c in text)
            {
                ShellHost.Send(control, 0x102, (IntPtr)c);
            }
        }

        [Fact]
        public void BoldSetOnTypedText_StaysWhenTypingGoesOnAfterIt()
        {
            Write("");
            // The size set at the caret gives the typed text an input format of its own.
            Item<RibbonComboBox>("ribCmbFontSize").TextBoxText = "10";
            Type(tx, "Alpha beta gamma");
            int end = tx.TextLength;
            // The last five characters are "gamma".
            tx.Select(end - 5, 5);
            Click("ribBtnFontBold_Click");
            tx.Select(end, 0);
            // Typing goes on right after "gamma"; the assertion needs "gamma" to stay bold.
            Type(tx, " delta");
            tx.Select(end - 5, 5);
            Assert.True(tx.Selection.Bold);
        }

        /// <summary>
        /// In a new project, a click below the text, two lines typed, and a click right of the first line's end.
        /// </summary>
        [Fact]
        public void ClickRightOfATypedLine_PutsTheCaretAtItsEnd()
        {
            // A window of its own, for a new project. Its dirty flag is cleared before closing.
            frmMain fresh = ShellHost.Start();
            TextControl text = ShellHost.Field<TextControl>(fresh, "textControl1");
            // click places the mouse "right" pixels to the right of character "at" and 2 pixels
            // down, then raises the named mouse method on this editor.
            Action<int, int, string> click = (at, right, method) =>
            {
                System.Drawing.Point p = text.GetPositionFromCharIndex(at) + new System.Drawing.Size(right, 2);
                Raise(method, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0), text);
            };
            // A click at the end of the new project's text places the caret there before typing.
            click(text.TextLength, 1, "OnMouseDown");
            click(text.TextLength, 1, "OnMouseUp");
            // The "\r" starts a second line: "One two three", then "Four".
            Type(text, "One two three\rFour");
            // The last five characters are the break and "Four", so end is the position after
            // "three".
            int end = text.TextLength - 5;
            // end-1 is the final "e" of "three"; 60 pixels to its right is past the line's end.
            click(end - 1, 60, "OnMouseDown");
            // The caret is read and the window closed before the assertion, so a failure does not
            // leave the window open.
            int at = text.SelectionStart;
            ShellHost.Field<FileHandler>(fresh, "fileHandler1").setDocumentDirty(false, false);
            fresh.Close();
            Assert.Equal(end, at);
        }

        [Fact]
        public void AColourPickedAgain_IsAppliedToTheNextSelection()
        {
            int p = Write("Alpha beta gamma");
            tx.Select(p + 11, 5);
            // Red is picked for "gamma" (p+11, 5 chars), then the same red again for "beta" (p+6,
            // 4 chars).
            ShellHost.Call(form, "colorPicker1_ColorSelected", null, new Id.Core.ColorPicker.ColorSelectedArg(System.Drawing.Color.Red));
            tx.Select(p + 6, 4);
            ShellHost.Call(form, "colorPicker1_ColorSelected", null, new Id.Core.ColorPicker.ColorSelectedArg(System.Drawing.Color.Red));
            // Compared as ARGB values, since a named Color and the same colour read back from the
            // editor need not be equal as Color values.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), tx.Selection.ForeColor.ToArgb());
        }

        [Fact]
        public void UndoOfADeletedWord_LeavesTheCaretAfterIt()
        {
            int p = Write("One two three");
            // The 4 chars at p+4 are "two ". Delete removes them; after undo the caret must sit at
            // p+8, so Q lands before "three".
            tx.Select(p + 4, 4);
            ShellHost.Press(tx, Keys.Delete);
            ShellHost.Call(form, "textControl1_KeyDown", tx, new KeyEventArgs(Keys.Control | Keys.Z));
            Type(tx, "Q");
            Assert.EndsWith("\nOne two Qthree", tx.Text);
        }

        [Fact]
        public void EditingButtons_FollowTheSelection()
        {
            int p = Write("some text");
            tx.Select(p, 0);
            // EnableToolbarButtons is called directly after each selection change; no event is
            // relied on to refresh the buttons.
            form.EnableToolbarButtons();
            Assert.False(Item<RibbonButton>("ribBtnCut").Enabled);
            Assert.False(Item<RibbonButton>("ribBtnStyles").Enabled);
            // Write has just made an edit, so Undo has a step to take.
            Assert.True(Item<RibbonButton>("ribBtnQuickUndo").Enabled);

            tx.Select(p, 4);
            form.EnableToolbarButtons();
            Assert.True(Item<RibbonButton>("ribBtnCut").Enabled);
            Assert.True(Item<RibbonButton>("ribBtnCopy").Enabled);
            Assert.True(Item<RibbonButton>("ribBtnStyles").Enabled);
        }

        /// <summary>The mouse pressed on the text position, as the editor is told.</summary>
        private void Press(int at)
        {
            // One pixel right and two down from the character's position, a point inside it.
            System.Drawing.Point p = tx.GetPositionFromCharIndex(at) + new System.Drawing.Size(1, 2);
            Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        /// <summary>A drag entering the editor, over the text position and dropped there, as the editor is told.</summary>
        private void Drop(IDataObject data, int at, int keys)
        {
            // The screen cursor is moved to the drop point, while the event args carry 0,0 as
            // their own point.
            Cursor.Position = tx.PointToScreen(tx.GetPositionFromCharIndex(at) + new System.Drawing.Size(1, 2));
            // keys is the key state; the tests pass 8 (Ctrl) to copy and 0 to move.
            DragEventArgs e = new DragEventArgs(data, keys, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            // Enter, over and drop, in the order a real drag raises them.
            Raise("OnDragEnter", e);
            Raise("OnDragOver", e);
            Raise("OnDragDrop", e);
        }

        /// <summary>
        /// The selected text pressed on and dropped at the position: text dragged from the editor carries TX's own
        /// format, its RTF ending in a paragraph mark.
        /// </summary>
        private void Drag(int start, int length, int at, int keys)
        {
            DataObject data = new DataObject("TX32 Format", @"{\rtf1\ansi " + tx.Text.Substring(start, length) + @"\par }");
            // The same RTF is also offered under the standard RTF format.
            data.SetData(DataFormats.Rtf, data.GetData("TX32 Format"));
            tx.Select(start, length);
            // Pressing one past the selection's start begins the drag from inside the selected
            // text.
            Press(start + 1);
            Drop(data, at, keys);
        }

        /// <summary>Raises the event through the control's own handler, the editor's unless another is given.</summary>
        private void Raise(string method, EventArgs e, Control control = null)
        {
            // Control's protected On… method is invoked by reflection, so the control handles the
            // event as it would a real one.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control ?? tx, new object[] { e });
        }

        [Fact]
        public void DraggedText_MovesToTheDropPoint_CopiesWithCtrl_AndTextFromElsewhereGoesInThere()
        {
            int p = Write("alpha beta gamma");
            // "beta " (5 chars at p+6) is moved to p, making "beta alpha gamma".
            Drag(p + 6, 5, p, 0);
            Assert.Equal("beta alpha gamma", tx.Text.Substring(p));
            // The move is one undo step.
            Click("ribBtnQuickUndo_Click");
            Assert.Equal("alpha beta gamma", tx.Text.Substring(p));
            Click("ribBtnQuickRedo_Click");
            Assert.Equal("beta alpha gamma", tx.Text.Substring(p));

            // With Ctrl (8), the 6 chars at p+5, "alpha ", are copied to p and also stay where
            // they were.
            Drag(p + 5, 6, p, 8);
            Assert.Equal("alpha beta alpha gamma", tx.Text.Substring(p));

            // RTF from another program goes in at the drop point, the caret after it.
            Drop(new DataObject(DataFormats.Rtf, @"{\rtf1\ansi delta }"), p + 6, 0);
            Assert.Equal("alpha delta beta alpha gamma", tx.Text.Substring(p));
            // The drop point p+6 plus the six characters of "delta " gives p+12.
            Assert.Equal(p + 12, tx.Selection.Start);
        }

        [Fact]
        public void DroppedImageFiles_LandAtTheDropPoint_AndTheFirstStaysAnImage()
        {
            // A 4x4 PNG written under a fresh name in the temp folder.
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 4))
            {
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            // "before" is 6 chars, so p is the drop point between it and " after".
            int p = Write("before after") + 6;
            int images = tx.Images.Count;
            // Two drops at the same point: each must add one image, and every image's object
            // replacement character must stay before " after".
            for (int i = 1; i <= 2; i++)
            {
                Drop(new DataObject(DataFormats.FileDrop, new[] { png }), p, 0);
                string text = tx.Text.Substring(p);
                Assert.Equal(images + i, tx.Images.Count);
                Assert.Equal(i, text.Count(c => c == '\uFFFC'));
                Assert.True(text.LastIndexOf('\uFFFC') < text.IndexOf(" after"));
            }
            System.IO.File.Delete(png);
        }

        [Fact]
        public void TableZoomAndThumbnails_FromTheRibbonAndTheSlider()
        {
            // "gap." takes 4 chars and its break 1, so cell, 5 past the start, is the table's
            // first cell.
            int cell = Write("gap.") + 5;
            int tables = tx.Tables.Count;
            // Only the "Insert table" dialog may appear; its OK inserts one table.
            Assert.Empty(DialogAnswer.Run(() => Click("ribBtnTable_Click"), "Insert table", "OK"));
            Assert.Equal(tables + 1, tx.Tables.Count);
            // After text the table starts its own paragraph; text typed into its first cell belongs to it and goes with it.
            Assert.Equal("gap.\n\t", tx.Text.Substring(cell - 5, 6));
            tx.Selection.Start = cell;
            tx.SelectedText = "cell";
            // Text is typed into the first cell, then the table is deleted with the caret in it;
            // the cell's text must go with it.
            tx.Selection.Start = cell;
            Click("ribBtnDeleteTable_Click");
            Assert.Equal(tables, tx.Tables.Count);
            Assert.DoesNotContain("cell", tx.Text);

            // The slider's value becomes the zoom percentage; it is set back to 100 for the other
            // tests.
            Item<TrackBar>("trackBar1").Value = 150;
            Assert.Equal(150, tx.ZoomFactor);
            Item<TrackBar>("trackBar1").Value = 100;

            // Rulers shown from the View tab go in the Draft view, which unchecks their box.
            ViewMode mode = tx.ViewMode;
            Item<RibbonCheckBox>("ribChkRulers").Checked = true;
            Assert.True(Item<Control>("rulerBar1").Visible);
            Click("ribBtnDraft_Click");
            Assert.False(Item<Control>("rulerBar1").Visible);
            Assert.False(Item<RibbonCheckBox>("ribChkRulers").Checked);
            // The view mode is put back, since the window is shared.
            tx.ViewMode = mode;

            // The View tab's Thumbnails box shows the thumbnails panel and hides it again.
            SplitContainer split = Item<SplitContainer>("splitContainer2");
            Item<RibbonCheckBox>("ribChkThumb").Checked = true;
            // Checking the box must uncollapse the split container's first panel, and unchecking
            // it collapses it again.
            Assert.False(split.Panel1Collapsed);
            Item<RibbonCheckBox>("ribChkThumb").Checked = false;
            Assert.True(split.Panel1Collapsed);
        }
    }
}
