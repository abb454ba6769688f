/*
 * Tests the shell's tool windows on one running main window, shared by the whole class through an
 * xUnit class fixture. The fixture shows frmMain, answers the start screen from a timer, and
 * records the settings the tests change so they can be restored before the window closes and saves
 * them. Tests call ribbon handlers and private methods through reflection, via ShellHost and the
 * local helpers. They read results from the editor, the side browser and the forms found in
 * Application.OpenForms by name. DialogAnswer.Run wraps actions that bring up dialogs: it takes
 * the caption to look for and the button to press, and returns the captions seen. All tests share
 * one window and document, so text and ideas left by one test remain for the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Id.Core.HtmlEventHandler;
using Id.Core.IdObjects;
using Id.Core.LicenseCrypt;
using Id.TRIZ.Ideas;
using Id.TRIZ.Shell;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// The main window, started once, for the tool windows' jobs.
    /// </summary>
    public class ShellToolFixture : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the window is built before the
        /// fixture swaps its licence field.
        /// </summary>
        public frmMain Form = new frmMain(new string[0]);

        // The settings the tests change; the window saves its settings when it closes, so they are put back first.
        private readonly string[] changed = { "maxFiles", "ideaRate", "spelling", "downloadAuto" };
        /// <summary>
        /// The values of the changed fields as the window loaded them; Dispose writes them back.
        /// </summary>
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        /// <summary>
        /// The window takes its paths from the program's folder, this one; the search index goes to a temp folder.
        /// </summary>
        public ShellToolFixture()
        {
            // Behind the licence, the start screen's second project type, the short project without the wizard,
            // opens in the full view.
            Set("lic1", new LicenseCryptManager("", ""));
            // A WinForms timer ticks on the UI thread, so it can act on the start screen that
            // Form.Show brings up. It selects the second template and presses New. The timer stops
            // itself before clicking, so the choice is made only once.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form start = Application.OpenForms["frmStart"];
                if (start != null && start.Visible)
                {
                    timer.Stop();
                    ((ListBox)start.GetType().GetField("lstTemplates", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(start)).SelectedIndex = 1;
                    ((Button)start.GetType().GetField("btnNew", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(start)).PerformClick();
                }
            };
            timer.Start();
            Form.Show();

            // Set after Show, so whatever Show loaded is replaced before any test searches. The
            // folder is unique per run.
            Set("searchIndex", Path.Combine(Path.GetTempPath(), "idsearch" + Guid.NewGuid().ToString("N")));
            // Read after Show, so these are the values the window loaded from its settings.
            foreach (string field in changed)
            {
                saved[field] = typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            }
        }

        /// <summary>
        /// Writes a private frmMain field by name. An unknown name ends in a
        /// NullReferenceException.
        /// </summary>
        private void Set(string field, object value)
        {
            typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public void Dispose()
        {
            // Restored before Close because closing saves the settings.
            foreach (string field in changed)
            {
                Set(field, saved[field]);
            }
            // The close prompt, captioned with the product name, is answered No.
            DialogAnswer.Run(() => Form.Close(), ShellHost.Field<string>(Form, "idProductName"), "No");
        }
    }

    /// <summary>
    /// The shell's tool windows as the user runs them: the idea list, the matrix, the help browser and the pages
    /// that submit to the document, the browser window, search, the context menu, the status bar, F1 help, about
    /// and updates, options and spelling.
    /// </summary>
    public class ShellToolTests : IClassFixture<ShellToolFixture>
    {
        /// <summary>
        /// The one window shared by every test in the class; state carries over between tests.
        /// </summary>
        private readonly frmMain form;

        public ShellToolTests(ShellToolFixture fixture)
        {
            form = fixture.Form;
        }

        /// <summary>
        /// The main editor, looked up each time from the textControl1 field.
        /// </summary>
        private TXTextControl.TextControl Editor
        {
            get { return ShellHost.Field<TXTextControl.TextControl>(form, "textControl1"); }
        }

        /// <summary>
        /// The side browser, held in the brw field.
        /// </summary>
        private Id.Core.LiteBrowser.Editor Browser
        {
            get { return ShellHost.Field<Id.Core.LiteBrowser.Editor>(form, "brw"); }
        }

        /// <summary>
        /// Reads a non-public instance field by name.
        /// </summary>
        private static object Member(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private handler by name with a null sender and EventArgs.Empty.
        /// </summary>
        private static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Keeps the last text field whose name contains type="..." for the given type. With ideas
        /// left by other tests, it returns the latest in field order, or null when none matches.
        /// </summary>
        private TXTextControl.TextField LastFieldOfType(string type)
        {
            TXTextControl.TextField field = null;
            foreach (TXTextControl.TextField f in Editor.TextFields)
            {
                if (f.Name.Contains("type=\"" + type + "\""))
                {
                    field = f;
                }
            }
            return field;
        }

        /// <summary>
        /// Checks the idea of that title alone in the idea list (other tests leave their ideas there).
        /// </summary>
        private static void CheckOnly(Form list, string title)
        {
            foreach (ListViewItem item in ((ListView)Member(list, "lvIdeas")).Items)
            {
                // Unchecks every other idea, so the submit sends only this one.
                item.Checked = ((IdObj.Idea)item.Tag).Title == title;
            }
        }

        [Fact]
        public void IdeaList_NewIdeaSubmittedToTheDocument_IsAnIdeaField()
        {
            ShellHost.Call(form, "ribBtnIdeaList_Click", null, EventArgs.Empty);
            Form list = Application.OpenForms["IdeaListForm"];
            Click(list, "tsbNew_Click");
            ((TextBox)Member(list, "txtTitle")).Text = "Use gravity";
            CheckOnly(list, "Use gravity");
            // heading is the index of the newline before Ideas. heading + 3 puts the caret inside
            // the word, in the heading paragraph.
            int heading = Editor.Text.IndexOf("\nIdeas\n");
            Editor.Selection.Start = heading + 3;

            Click(list, "tsmiSubmitEditor_Click");
            list.Close();

            // The idea goes on a line of its own under the heading the caret was in.
            Assert.Contains("Use gravity", LastFieldOfType("idea").Text);
            Assert.Equal(heading, Editor.Text.IndexOf("\nIdeas\n"));
            // Start counts from 1, so Start - 1 is the 0-based index. \nIdeas\n is seven
            // characters, so heading + 7 is the first character of the next line.
            Assert.Equal(heading + 7, LastFieldOfType("idea").Start - 1);

            // An undo of what is typed next returns to the document with the idea still a field.
            Editor.Selection.Start = Editor.TextLength;
            Editor.Selection.Text = "XY";
            // The undo removes only the typed XY; the idea field survives it.
            form.Undo();
            Assert.Contains("Use gravity", LastFieldOfType("idea").Text);

            // A selection with a break inside, opened in the idea list, keeps its last letter.
            Editor.Select(heading + 1, 8);
            ShellHost.Call(form, "OpenIdealist");
            Application.OpenForms["IdeaListForm"].Close();
            Assert.Equal(8, Editor.SelectionLength);
        }

        [Fact]
        public void IdeaList_IdeaSubmittedWhileAnotherIsSelected_GoesAboveIt_AndLeavesItsFont()
        {
            // In a new document the first idea goes to the end, into the template's last paragraph, and stays
            // selected as the submit leaves it; the second one goes above it.
            DialogAnswer.Run(() => form.FileNew(), "Question", "No");
            ShellHost.Call(form, "ribBtnIdeaList_Click", null, EventArgs.Empty);
            Form list = Application.OpenForms["IdeaListForm"];
            // The caret goes to the end, so the first idea lands in the template's last paragraph.
            Editor.Selection.Start = Editor.TextLength;
            foreach (string title in new[] { "Use a magnetic clamp", "Cool the ring" })
            {
                Click(list, "tsbNew_Click");
                ((TextBox)Member(list, "txtTitle")).Text = title;
                CheckOnly(list, title);
                Click(list, "tsmiSubmitEditor_Click");
            }
            list.Close();
            try
            {
                // The newline after the title makes sure the match is the idea's own line.
                int older = Editor.Text.IndexOf("Use a magnetic clamp\n");
                Assert.True(Editor.Text.IndexOf("Cool the ring") < older);
                // Every letter of the older idea's title keeps its 11 pt bold.
                for (int i = Editor.Text.LastIndexOf('\n', older) + 1; i < older + 20; i++)
                {
                    Editor.Select(i, 1);
                    // Font sizes are in twips, a twentieth of a point, so 220 is 11 pt.
                    Assert.Equal(220, Editor.Selection.FontSize);
                    Assert.True(Editor.Selection.Bold);
                }
            }
            finally
            {
                // Runs even after a failed assert, so the next tests start from a new document,
                // not this one.
                DialogAnswer.Run(() => form.FileNew(), "Question", "No");
            }
        }

        [Fact]
        public void Matrix_ChoosingAPrinciple_OpensItsPageInTheHelpBrowser()
        {
            ShellHost.Call(form, "ribBtnMatrix_Click", null, EventArgs.Empty);
            Form matrix = Application.OpenForms["MatrixForm"];
            // Weight of moving object against speed: 2, 8, 15, 38.
            ((ComboBox)Member(matrix, "cboImproving")).SelectedIndex = 0;
            ((ComboBox)Member(matrix, "cboWorsening")).SelectedIndex = 3;

            ((ListBox)Member(matrix, "lstPrinciples")).SelectedIndex = 0;
            // The browser is checked after the matrix closes, so selecting the principle alone
            // must have done the navigation.
            matrix.Close();

            // Separators are normalised so the check holds for either. The first principle, 2,
            // maps to the zero-padded principle02 page.
            Assert.EndsWith("help/principle02.htm", Browser.Url.Replace('\\', '/'));
            // Here Url is a file path, and the page must exist in the program's help folder.
            Assert.True(File.Exists(Browser.Url));
        }

        [Fact]
        public void HelpPage_CheckedExamples_AreSubmittedIntoTheDocument()
        {
            // The page's submit button hands the page's island and the checked boxes to the handler.
            string page = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "principle01.htm"));
            // Takes the data island between the CheckedID tag and </xml>. Singleline lets the lazy
            // .*? span lines and stop at the first closing tag.
            string island = Regex.Match(page, "<xml id=\"CheckedID\">(.*?)</xml>", RegexOptions.Singleline).Groups[1].Value;
            object docHandler = ShellHost.Field<object>(form, "docHandler");
            Editor.Selection.Start = Editor.Text.Length;

            // Only the checked id ex2 is passed, so only its example text must reach the document.
            docHandler.GetType().GetMethod("SubmitChecked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(docHandler, new object[] { island, new List<string> { "ex2" } });

            Assert.Contains("A garden hose made of sections joined by couplings.", Editor.Text);
            Assert.DoesNotContain("Modular furniture", Editor.Text);

            // With the caret in a field that wraps over the last lines, the items go after it.
            string last = string.Concat(System.Linq.Enumerable.Repeat("A long field on the last line. ", 40)).Trim();
            Editor.Selection.Start = Editor.Text.Length;
            Editor.TextFields.Add(new TXTextControl.TextField(last));
            // Length - 2 puts the caret inside the field, on its last wrapped line.
            Editor.Selection.Start = Editor.Text.Length - 2;
            docHandler.GetType().GetMethod("SubmitChecked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(docHandler, new object[] { island, new List<string> { "ex1" } });
            Assert.True(Editor.Text.IndexOf("Modular furniture") > Editor.Text.IndexOf(last));
        }

        [Fact]
        public void BrowserWindow_ALinkForANewWindow_OpensThePageThere()
        {
            // NewWindow asks for a separate browser window, and the relative ToUrl is resolved
            // against the program folder.
            RedirectHtmlArg link = new RedirectHtmlArg();
            link.NewWindow = true;
            link.ToUrl = "help/index.htm";

            ShellHost.Call(form, "docHandler_RedirectedHtmlPage", null, link);

            Form browser = Application.OpenForms["frmBrowser"];
            string url = ((Id.Core.LiteBrowser.Editor)Member(browser, "editor1")).Url;
            browser.Close();
            // The result is a plain file path with the platform's separators, not a URI.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "index.htm"), url);
        }

        [Fact]
        public void Search_FindsTheHelpPage_AndItsLinkOpensIt()
        {
            ShellHost.Call(form, "ribBtnSearch_Click", null, EventArgs.Empty);
            frmSearchEx search = frmSearchEx.Instance;
            ((TextBox)Member(search, "txtSearch")).Text = "segmentation";
            Click(search, "btnSearch_Click");
            ListBox results = (ListBox)Member(search, "lstResults");
            // The first result is expected to be the principle01 page, the one whose text contains
            // segmentation.
            results.SelectedIndex = 0;

            Click(search, "lstResults_Click");
            search.Close();

            // A search link loads the side browser with the page's absolute file URI.
            Assert.Equal(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "principle01.htm")).AbsoluteUri, Browser.Url);
        }

        [Fact]
        public void ContextMenu_OnAMisspelledWord_OffersSuggestionsThatReplaceIt()
        {
            // Turns spell checking on through the ribbon check box, so the menu can offer
            // suggestions.
            ShellHost.Field<RibbonCheckBox>(form, "ribChkSpelling").Checked = true;
            Editor.Selection.Start = Editor.Text.Length;
            Editor.Selection.Text = " gravty";
            Editor.Focus();
            // Length - 2 places the caret inside the misspelled word.
            Editor.Selection.Start = Editor.Text.Length - 2;
            ContextMenuStrip menu = ShellHost.Field<ContextMenuStrip>(form, "ContextMenu_Text");

            // Opened twice on purpose, to check that suggestions are not added again on the second
            // opening.
            ShellHost.Call(form, "ContextMenu_Text_Opening", menu, new CancelEventArgs());
            ShellHost.Call(form, "ContextMenu_Text_Opening", menu, new CancelEventArgs());

            List<string> texts = new List<string>();
            ToolStripItem gravity = null;
            foreach (ToolStripItem item in menu.Items)
            {
                texts.Add(item.Text);
                if (item.Text == "gravity")
                {
                    gravity = item;
                }
            }
            // Suggestions follow the menu's own items once, however often it opens.
            Assert.Equal(1, texts.FindAll(t => t == "gravity").Count);
            // Suggestions come after the menu's own Show source diagram item.
            Assert.True(texts.IndexOf("gravity") > texts.IndexOf("Show source diagram"));
            gravity.PerformClick();
            // Clicking the suggestion replaces gravty in place.
            Assert.EndsWith(" gravity", Editor.Text.TrimEnd());
        }

        [Fact]
        public void StatusBar_EnteringAnIdea_ShowsItAndLoadsItsPageInTheSideBrowser()
        {
            IdObj.Idea idea = new IdObj.Idea();
            idea.Title = "Cool the ring";
            // Inserts an idea field into the editor as the idea list's Editor submit would.
            ShellHost.Call(form, "IdeaInsert", new SubmitedIdeaEventArgs(idea, "Editor"));
            TXTextControl.TextField field = LastFieldOfType("idea");
            StatusStrip status = ShellHost.Field<StatusStrip>(form, "statusStrip");

            // The first object entered only fills the bar; from then on its page loads too.
            for (int i = 0; i < 2; i++)
            {
                // Moving to 0 and then into the field gives a real change of position each round,
                // so the second round takes the path that loads the page.
                Editor.Selection.Start = 0;
                Editor.Selection.Start = field.Start + 1;
            }

            Assert.Equal("Idea", status.Items["Type"].Text);
            Assert.Equal("Cool the ring", status.Items["Message"].Text);
            // The Url item shows the full path of the objects page for the object type.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "objects.htm"), status.Items["Url"].Text);
            Assert.EndsWith("help/objects.htm", Browser.Url.Replace('\\', '/'));
        }

        [Fact]
        public void F1_OverTheEditorOrTheRibbon_OrInAToolWindow_OpensItsHelpTopic()
        {
            string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help");
            Assert.Equal(Path.Combine(help, "editor.htm"), F1(Editor, form));
            // The ribbon has no topic of its own here, so it gives the editor's help page too.
            Assert.Equal(Path.Combine(help, "editor.htm"), F1(ShellHost.Field<Control>(form, "ribbon1"), form));

            // F1 in the idea list's list: the window's topic, which the help map lacks, opens the home page.
            ShellHost.Call(form, "ribBtnIdeaList_Click", null, EventArgs.Empty);
            Form list = Application.OpenForms["IdeaListForm"];
            // F1 is pressed in the idea list window with the mouse over its lvIdeas list.
            string url = F1(list, (Control)Member(list, "lvIdeas"));
            list.Close();
            Assert.Equal(Path.Combine(help, "index.htm"), url);
        }

        /// <summary>
        /// Presses F1 in the control with the mouse over the middle of another; the url of the help window it opens.
        /// </summary>
        private static string F1(Control under, Control pressed)
        {
            // Moves the real mouse pointer over the middle of the control, so the F1 handler can
            // work out which control is under it.
            Cursor.Position = under.PointToScreen(new Point(under.Width / 2, under.Height / 2));
            // ProcessCmdKey is protected, so F1 is fed in by reflection with an empty Message.
            pressed.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pressed, new object[] { new Message(), Keys.F1 });

            // F1 opens frmHelp. Its URL is read and the window is closed so later tests do not
            // find it.
            Form help = Application.OpenForms["frmHelp"];
            string url = ((Id.Core.LiteBrowser.Editor)Member(help, "editor1")).Url;
            help.Close();
            return url;
        }

        [Fact]
        public void ImageViewer_WithoutImages_SaysSo_ShowsAPictureWhoseFileIsGone_AndLeavesNoWorkingScreen()
        {
            List<string> seen = new List<string>();
            // For the window titled Images, reads the colour name of the top-left pixel; for any
            // other window, reads the message box's msgbox_text. A red pixel gives the ARGB hex
            // name ffff0000.
            Action<Form> read = f => seen.Add(f.Text == "Images"
                ? ((Bitmap)((PictureBox)Member(f, "picImage")).Image).GetPixel(0, 0).Name
                : (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
            string product = ShellHost.Field<string>(form, "idProductName");
            // First run, before any image is in the document: a message captioned with the product
            // name is answered OK.
            DialogAnswer.Run(() => ShellHost.Call(form, "ribBtnImageVeiwer_Click", null, EventArgs.Empty), read, product, "OK");

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                bmp.SetPixel(0, 0, Color.Red);
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            ShellHost.Call(form, "InsertImage", new TXTextControl.Image(file, 0));
            // The file is deleted right after insertion, so the viewer has to show the picture
            // without its file.
            File.Delete(file);
            DialogAnswer.Run(() => ShellHost.Call(form, "ribBtnImageVeiwer_Click", null, EventArgs.Empty),
                f => { read(f); f.BeginInvoke((Action)f.Close); }, "Images", "");

            Assert.Equal(new[] { "The document has no images.", "ffff0000" }, seen);
            // No working screen (frmProcEx) may be left open after either run.
            Assert.Null(Application.OpenForms["frmProcEx"]);
        }

        [Fact]
        public void About_ShowsTheProductVersionLicenceAndPicture()
        {
            // The version the dialog should show, read from the shell assembly's file.
            System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(frmMain).Assembly.Location);
            List<object> shown = new List<object>();

            List<string> seen = DialogAnswer.Run(() => ShellHost.Call(form, "About"), about => shown.AddRange(new object[]
            {
                ((Label)Member(about, "lblVersion")).Text, ((TextBox)Member(about, "txtLicense")).Text, ((frmAbout)about).picBox1.Image != null
            }), "About " + version.ProductName, "OK");

            Assert.Equal(new[] { "About " + version.ProductName }, seen);
            // The fixture's licence manager has empty values, so the dialog reports No valid
            // licence.
            Assert.Equal(new object[] { "Version " + version.ProductVersion, "No valid licence.", true }, shown);
        }

        /// <summary>
        /// The check asked for (start screen, About) and the automatic one after the start: each offers the newer
        /// version and, without a licence, tells so once.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CheckForUpdates_OffersTheNewerVersion_WithoutLicenceTheNoticeShowsOnceAndNothingIsDownloaded(bool asked)
        {
            string dir = Path.Combine(Path.GetTempPath(), "idupd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string setup = Path.Combine(dir, "setup" + Guid.NewGuid().ToString("N") + ".exe");
            File.WriteAllText(setup, "setup");
            string xml = Path.Combine(dir, "update.xml");
            File.WriteAllText(xml, "<update><version>99.0.0.0</version><file>" + new Uri(setup).AbsoluteUri + "</file></update>");
            typeof(frmMain).GetField("downloadXml", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, xml);
            // Automatic download is turned on so the test can show the licence still stops it. The
            // fixture restores the value.
            typeof(frmMain).GetField("downloadAuto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);

            List<string> seen = DialogAnswer.Run(() =>
            {
                // The asked check is a click handler with sender and args; the automatic one takes
                // no arguments.
                ShellHost.Call(form, asked ? "CheckUpdate_Click" : "StartAutoChekUpdate", asked ? new object[] { null, EventArgs.Empty } : new object[0]);
                // Handles queued messages, so work posted by the check runs before the dialogs are
                // counted.
                Application.DoEvents();
            }, "Licence status", "OK");
            Form update = Application.OpenForms["frmUpdate"];
            string offered = ((Label)Member(update, "lblOffered")).Text;
            update.Close();

            // Exactly one licence notice, in both modes.
            Assert.Equal(new[] { "Licence status" }, seen);
            Assert.Equal("Version 99.0.0.0 is available.", offered);
            // Automatic download is on, but the licence refused the update before it started.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileName(setup))));
        }

        [Fact]
        public void Options_SavedValues_ReachTheShellAndTheOpenIdeaList()
        {
            // The idea list is opened first, so the saved options must reach an already open
            // window.
            ShellHost.Call(form, "ribBtnIdeaList_Click", null, EventArgs.Empty);
            // The options dialog opens inside the handler call below, so the timer edits it and
            // presses OK on the UI thread.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form options = Application.OpenForms["frmOptions"];
                if (options != null && options.Visible)
                {
                    timer.Stop();
                    ((NumericUpDown)Member(options, "numMaxFiles")).Value = 7;
                    ((CheckBox)Member(options, "chkShowRate")).Checked = false;
                    ((Button)Member(options, "btnOK")).PerformClick();
                }
            };
            timer.Start();

            ShellHost.Call(form, "ribOrbOptBtnOption_Click", null, EventArgs.Empty);

            Form list = Application.OpenForms["IdeaListForm"];
            bool rateShown = ((ComboBox)Member(list, "cboRate")).Visible;
            list.Close();
            // The new values are in the shell's fields; Dispose puts them back.
            Assert.Equal(7, ShellHost.Field<int>(form, "maxFiles"));
            Assert.False(ShellHost.Field<bool>(form, "ideaRate"));
            Assert.False(rateShown);
        }

        [Fact]
        public void Spelling_Check_ChangesTheMisspelledWord()
        {
            Editor.Selection.Start = Editor.Text.Length;
            Editor.Selection.Text = " Gravty";

            // The spelling dialog is answered with its Change button, where & marks the access
            // key.
            List<string> seen = DialogAnswer.Run(() => ShellHost.Call(form, "ribBtnSpelling_Click", null, EventArgs.Empty), "Spelling", "&Change");

            Assert.Contains("top-most Spelling", seen);
            // The capitalised word gets a capitalised replacement.
            Assert.Contains(" Gravity", Editor.Text);
            Assert.DoesNotContain("Gravty", Editor.Text);
        }
    }
}
