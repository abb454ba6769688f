/*
 * Tests the main window's project-file handling end to end. Handlers are invoked by reflection,
 * and each dialog they raise is answered by caption through DialogAnswer; AnswerFile fills a file
 * dialog's name box. The Window fixture makes one temp folder for every saved file and one main
 * window, closes the window answering No to the save prompt, and deletes the folder. The
 * constructor starts a new project before each test. Projects and TemplateText read the form's
 * templatesXML and rtfTemplates to build the expected values. Tests that must close a window start
 * their own and close it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Id.Core.FileHandler;
using Id.Core.IdObjects;
using Id.Core.TextFieldFormaterHandler;
using Id.TRIZ.Ideas;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.Shell;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    /// <summary>
    /// The shell's project files: the start screen, new, open (dialog, recent file, command line), save and save as,
    /// close with the save prompt and the emergency save, a damaged file, report export and the template settings.
    /// One main window serves the tests that keep it open; each test starts from a new, clean project.
    /// </summary>
    public class ShellFileTests : IClassFixture<ShellFileTests.Window>
    {
        #region Fixture
        public class Window : IDisposable
        {
            public Window()
            {
                // A fresh GUID, digits only ("N"), keeps each run's folder apart.
                Folder = Path.Combine(Path.GetTempPath(), "ShellFileTests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                Form = ShellHost.Start();
            }

            public frmMain Form { get; private set; }

            public string Folder { get; private set; }

            public void Dispose()
            {
                // Close asks under the caption ISQ; No discards the changes, so the window closes
                // without saving.
                DialogAnswer.Run(() => Form.Close(), "ISQ", "No");
                // A recursive delete removes every file the tests saved.
                Directory.Delete(Folder, true);
            }
        }
        #endregion

        #region Fields
        private readonly frmMain form;
        private readonly string folder;
        private readonly TextControl editor;
        private readonly FileHandler files;
        #endregion

        public ShellFileTests(Window window)
        {
            form = window.Form;
            folder = window.Folder;
            editor = ShellHost.Field<TextControl>(form, "textControl1");
            files = ShellHost.Field<FileHandler>(form, "fileHandler1");
            // Every test starts from a new project; No declines saving what the previous test
            // left.
            DialogAnswer.Run(() => ShellHost.Call(form, "FileNew"), "Question", "No");
        }

        #region Tests
        [Fact]
        public void SaveAsThenOpen_GivesBackTextTopicsIdeasAndDiagrams_AndSaveWritesTheNamedFile()
        {
            // Text, a topic field, a diagram named Cup and one idea, so the round trip covers each
            // part of the project file.
            Type(" Hot cup of tea");
            ShellHost.Field<TextFieldFormatter>(form, "fieldFormatter").InsertFormattedText("Tea", "topic");
            ShellHost.Call(form, "frmDiagram_NewNameCreated", null, new DiagramFormEventArgs("Cup", "", 0));
            ShellHost.Field<IdeaList>(form, "ideas").Ideas.Add(new IdObj.Idea { Num = 1, Title = "Lid", Rtf = @"{\rtf1 Lid}" });
            string text = editor.Text;
            string path = SaveAs("tea");

            // Save As names the document, puts it first in the recent list and clears the dirty
            // flag.
            Assert.Equal(path, files.DocumentFileName);
            Assert.Equal(path, files.FileListMRU[0]);
            Assert.False(files.DocumentDirty);

            DialogAnswer.Run(() => ShellHost.Call(form, "FileNew"), "Question", "No");
            Assert.DoesNotContain("Hot cup", editor.Text);
            // Opens through the orb menu; AnswerFile types the path into the Open dialog.
            AnswerFile(() => ShellHost.Call(form, "ribOrbMenuOpen_Click", null, EventArgs.Empty), "Open", path);

            Assert.Equal(text, editor.Text);
            // The fields come back in document order, as "type:text" pairs built by Fields.
            Assert.Equal(new[] { "topic:Tea", "diagram:Cup" }, Fields());
            IdObj.Pf diagram = Assert.Single(ShellHost.Field<PfLauncher>(form, "launcher").GetPfCollection());
            Assert.Equal("Cup", diagram.Title);
            Assert.Contains("Problem Formulator", diagram.XmlContent);
            IdObj.Idea idea = Assert.Single(ShellHost.Field<IdeaList>(form, "ideas").Ideas);
            Assert.Equal("Lid", idea.Title);
            Assert.Equal(@"{\rtf1 Lid}", idea.Rtf);

            Type(" with milk");
            // After more typing, Save must write the named file with no Save As dialog: the
            // returned list stays empty even though a Cancel answer was ready.
            List<string> seen = DialogAnswer.Run(() => ShellHost.Call(form, "ribOrbMenuSave_Click", null, EventArgs.Empty), "Save As", "Cancel");
            Assert.Empty(seen);
            Assert.False(files.DocumentDirty);
            DialogAnswer.Run(() => ShellHost.Call(form, "FileNew"), "Question", "No");
            ShellHost.Call(form, "FileOpen", path);
            Assert.Contains(" with milk", editor.Text);
        }

        [Fact]
        public void StartScreen_OpensARecentFileOrCreatesEachType_TheRecentMenuOpensAsTheFileType()
        {
            Type(" Recent tea");
            string path = SaveAs("recent");
            DialogAnswer.Run(() => ShellHost.Call(form, "FileNew"), "Question", "No");

            // The start screen's recent list gets index 0 before Open is clicked; CheckStartMode
            // must then return true.
            DialogAnswer.Run(() => ShellHost.Call(form, "ShowStartScreen"), start => Control<ListBox>(start, "lstRecent").SelectedIndex = 0, "Start", "Open");
            Assert.True((bool)ShellHost.Call(form, "CheckStartMode"));

            Assert.Equal(path, files.DocumentFileName);
            Assert.Contains("Recent tea", editor.Text);
            // The first recent-menu entry carries the file's full path as its description.
            RibbonDescriptionMenuItem recent = (RibbonDescriptionMenuItem)ShellHost.Field<RibbonOrbMenuItem>(form, "ribOrbMenuRecent").DropDownItems[0];
            Assert.Equal(path, recent.Description);

            // Each project type in templatesXML is created from the start screen in turn. Each
            // must give an unnamed document with its template's text and one imaged button per
            // tool with an img attribute.
            for (int i = 0; i < Projects().Count; i++)
            {
                DialogAnswer.Run(() => ShellHost.Call(form, "ShowStartScreen"), start => Control<ListBox>(start, "lstTemplates").SelectedIndex = i, "Start", "Create");
                Assert.True((bool)ShellHost.Call(form, "CheckStartMode"));

                Assert.Equal("", files.DocumentFileName);
                Assert.Equal(Projects()[i].Attributes["id"].Value, ShellHost.Field<string>(form, "currentTemplateId"));
                Assert.Equal(TemplateText(Projects()[i].Attributes["id"].Value), editor.Text);
                RibbonPanel tools = ShellHost.Field<RibbonPanel>(form, "ribPanelAdditionalTools");
                Assert.Equal(Projects()[i].SelectNodes("tools/*[@img]").Count, tools.Items.OfType<RibbonButton>().Count(t => t.SmallImage != null));
            }

            // Opening the recent entry must bring back the saved file and switch to its project
            // type.
            ShellHost.Call(form, "description_Click", recent, EventArgs.Empty);

            Assert.Equal(path, files.DocumentFileName);
            Assert.Contains("Recent tea", editor.Text);
            // type is the index of the project whose ext matches the file's extension: 0 if it is
            // the first's, else 1.
            int type = Projects()[0].Attributes["ext"].Value == Path.GetExtension(path).TrimStart('.') ? 0 : 1;
            XmlNode project = Projects()[type];
            Assert.Equal(project.Attributes["id"].Value, ShellHost.Field<string>(form, "currentTemplateId"));
            // Opened from the other type's project (the last one created), the file shows in the editor: the wizard's
            // panel is not over it.
            Panel wizard = ShellHost.Field<Panel>(form, "panelBasic");
            Assert.False(wizard.Visible && wizard.Bounds.IntersectsWith(form.ClientRectangle));

            // So too once the wizard view, which docks that panel over the window, was shown and left.
            ShellHost.Call(form, "ribBtnWizard_Click", null, EventArgs.Empty);
            // The wizard's Exit link is clicked by invoking Control.OnClick through reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.lnkExit, new object[] { EventArgs.Empty });
            // 1 - type picks the other project type, so the recent file is again opened from a
            // different type.
            DialogAnswer.Run(() => ShellHost.Call(form, "ShowStartScreen"), start => Control<ListBox>(start, "lstTemplates").SelectedIndex = 1 - type, "Start", "Create");
            ShellHost.Call(form, "CheckStartMode");
            ShellHost.Call(form, "description_Click", recent, EventArgs.Empty);
            Assert.Contains("Recent tea", editor.Text);
            Assert.False(wizard.Visible && wizard.Bounds.IntersectsWith(form.ClientRectangle));
        }

        [Fact]
        public void NewFromTheOrbMenu_AsksToSaveThenStartsTheChosenTypeWithItsSettings()
        {
            string before = ShellHost.Field<string>(form, "currentTemplateId");
            RibbonDescriptionMenuItem item = null;
            foreach (RibbonItem i in ShellHost.Field<RibbonOrbMenuItem>(form, "ribOrbMenuNew").DropDownItems)
            {
                // Keeps the first description item whose Tag does not name the current template
                // id, so New switches to another type.
                item = (item == null && i is RibbonDescriptionMenuItem && !i.Tag.ToString().Contains("id=\"" + before + "\"")) ? (RibbonDescriptionMenuItem)i : item;
            }
            // The other of the first two project types: index 1 if the first is current, else 0.
            XmlNode project = Projects()[Projects()[0].Attributes["id"].Value == before ? 1 : 0];
            string id = project.Attributes["id"].Value;
            Type(" Unsaved");

            // Cancel at the save question must leave both the text and the template as they were.
            List<string> seen = DialogAnswer.Run(() => ShellHost.Call(form, "RibbonNewMenuDropDownItem_Click", item, EventArgs.Empty), "Question", "Cancel");
            Assert.Equal(new[] { "top-most Question" }, seen);
            Assert.Contains("Unsaved", editor.Text);
            Assert.Equal(before, ShellHost.Field<string>(form, "currentTemplateId"));

            // Yes, then Cancel in the Save As dialog, keeps the document too, for New and for Open.
            seen = DialogAnswer.Run(() => ShellHost.Call(form, "RibbonNewMenuDropDownItem_Click", item, EventArgs.Empty), "Question", "Yes", "Save As", "Cancel");
            Assert.Equal(new[] { "top-most Question", "Save As" }, seen);
            // FileOpen asks under a caption beginning "Save the changes to ". Yes, then Cancel at
            // Save As, stops before the Open dialog, whose answer is listed but must go unused.
            seen = DialogAnswer.Run(() => ShellHost.Call(form, "FileOpen"), "Save the changes to ", "Yes", "Save As", "Cancel", "Open", "Cancel");
            Assert.Equal(new[] { "top-most Save the changes to ", "Save As" }, seen);
            Assert.Contains("Unsaved", editor.Text);
            Assert.Equal(before, ShellHost.Field<string>(form, "currentTemplateId"));

            // No discards the unsaved text, and the chosen type starts with its template.
            DialogAnswer.Run(() => ShellHost.Call(form, "RibbonNewMenuDropDownItem_Click", item, EventArgs.Empty), "Question", "No");

            Assert.Equal(id, ShellHost.Field<string>(form, "currentTemplateId"));
            Assert.Equal(TemplateText(id), editor.Text);
            Assert.False(files.DocumentDirty);
            string ext = project.Attributes["ext"].Value;
            // The filter is built from the project's ext: for ext "abc" it reads "Project
            // Files(*.abc)|*.abc".
            Assert.Equal("Project Files(*." + ext + ")|*." + ext, files.FilesFilter);
            Assert.Equal(project.Attributes["tabproduct"].Value, ShellHost.Field<RibbonTab>(form, "ribTabProduct").Text);
            Assert.Equal(project.Attributes["wizard"].Value == "true", ShellHost.Field<bool>(form, "wizardshow"));
            // One toolbar item is expected per child of the project's tools element.
            Assert.Equal(project.SelectNodes("tools/*").Count, ShellHost.Field<System.Collections.IList>(form, "toolbarItems").Count);
        }

        [Fact]
        public void Close_AsksToSave_CancelKeepsTheWindow_AndAnIdleCloseSavesUnasked()
        {
            // A window of its own, because this test closes it.
            frmMain own = ShellHost.Start();
            TextControl ownEditor = ShellHost.Field<TextControl>(own, "textControl1");
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // One minute before now, the earliest write time accepted for the idle-saved file.
            DateTime started = DateTime.Now.AddMinutes(-1);
            try
            {
                ownEditor.Selection.Start = ownEditor.Text.Length;
                ownEditor.Selection.Text = " Idle tea";

                // Cancel at the ISQ question keeps the window; Yes followed by Cancel in Save As
                // keeps it as well.
                Assert.Equal(new[] { "top-most ISQ" }, DialogAnswer.Run(() => own.Close(), "ISQ", "Cancel"));
                Assert.False(own.IsDisposed);
                Assert.Equal(new[] { "top-most ISQ", "Save As" }, DialogAnswer.Run(() => own.Close(), "ISQ", "Yes", "Save As", "Cancel"));
                Assert.False(own.IsDisposed);

                // InitIdle is called with 0, then the timer's tick handler is called directly.
                ShellHost.Call(own, "InitIdle", 0);
                // The tick shows one message captioned Idle, answered OK; the window must then be
                // disposed, its document saved unasked.
                List<string> seen = DialogAnswer.Run(() => ShellHost.Call(own, "IdleTimer_Tick", null, EventArgs.Empty), "Idle", "OK");

                Assert.Equal(new[] { "top-most Idle" }, seen);
                Assert.True(own.IsDisposed);
                FileInfo saved = null;
                // Among the "~ISQ" files in the personal folder, this keeps the last one listed
                // that was written since started.
                foreach (FileInfo f in new DirectoryInfo(personal).GetFiles("~ISQ*"))
                {
                    saved = f.LastWriteTime >= started ? f : saved;
                }
                Assert.NotNull(saved);
                // The saved file is opened in the shared window, must hold the typed text, and is
                // then deleted.
                ShellHost.Call(form, "FileOpen", saved.FullName);
                Assert.Contains("Idle tea", editor.Text);
                saved.Delete();
            }
            finally
            {
                // Runs only when an assertion failed before the idle close; the window is closed
                // without saving.
                if (!own.IsDisposed)
                {
                    DialogAnswer.Run(() => own.Close(), "ISQ", "No");
                }
            }
        }

        [Fact]
        public void CommandLineFile_OpensWithoutTheStartScreen_WhoseExitEndsTheStart()
        {
            // A Questionnaire file with an answer under its first topic, its wizard view remembered.
            DialogAnswer.Run(() => ShellHost.Call(form, "ShowStartScreen"), start => Control<ListBox>(start, "lstTemplates").SelectedIndex = 0, "Start", "Create");
            ShellHost.Call(form, "CheckStartMode");
            // One past the first line break.
            editor.Selection.Start = editor.Text.IndexOf('\n') + 1;
            editor.Selection.Text = "Command tea";
            string path = SaveAs("command");
            object views = ShellWizardFixture.Settings["wzview"];
            // The wizardview setting is stored for the first project's id; the old value is put
            // back in finally.
            ShellWizardFixture.Settings["wzview"] = ShellHost.Call(form, "SetTemplatesSetting", Projects()[0].Attributes["id"].Value, "wizardview", "true", views);
            // A second window is built with the saved path.
            frmMain own = ShellHost.BehindTheLicence(path);
            try
            {
                // Showing it must bring up no start screen: Create is ready as an answer, yet the
                // list stays empty.
                List<string> seen = DialogAnswer.Run(() => own.Show(), "Start", "Create");

                Assert.Empty(seen);
                Assert.Equal(Path.GetFileName(path), own.Text);
                Assert.Equal(path, ShellHost.Field<FileHandler>(own, "fileHandler1").DocumentFileName);
                Assert.Contains("Command tea", ShellHost.Field<TextControl>(own, "textControl1").Text);
                // The remembered view is restored: basicView is set, and the wizard's topic holds
                // the typed answer.
                Assert.True(ShellHost.Field<bool>(own, "basicView"));
                Assert.Equal("Command tea", ShellHost.Field<ISQwizard>(own, "wz").ISQTopic.Text.Trim());

                // Exit on the start screen must make CheckStartMode return false.
                DialogAnswer.Run(() => ShellHost.Call(own, "ShowStartScreen"), "Start", "Exit");
                Assert.False((bool)ShellHost.Call(own, "CheckStartMode"));
            }
            finally
            {
                DialogAnswer.Run(() => own.Close(), "ISQ", "No");
                ShellWizardFixture.Settings["wzview"] = views;
            }
        }

        [Fact]
        public void DamagedFile_ShowsTheErrorAndKeepsTheDocument_ABigFileSaveErrorIsRetried()
        {
            Type(" Keep me");
            string path = SaveAs("damaged");
            // The file is overwritten with plain text, so loading it fails.
            File.WriteAllText(path, "not a project");

            // Opening through the recent-item handler must show one error captioned Save; the
            // editor stays enabled and keeps its text.
            List<string> seen = DialogAnswer.Run(() => ShellHost.Call(form, "fileHandler1_ProjectFileRecentItemClicked", null, new ProjectFileRecentMenuItemArg(path)), "Save", "OK");

            Assert.Equal(new[] { "top-most Save" }, seen);
            Assert.True(editor.Enabled);
            Assert.Contains("Keep me", editor.Text);

            // A save-finished event carrying the error code -532459699 must raise no message.
            // Reopening afterwards shows the file written with the document again.
            Assert.Empty(DialogAnswer.Run(() => ShellHost.Call(form, "fileHandler1_ProjectFileFinished", files, new ProjectFileHandlerEventArgs("save", "Saving", 100, -532459699, null)), "Save", "OK"));
            DialogAnswer.Run(() => ShellHost.Call(form, "FileNew"), "Question", "No");
            Assert.Empty(DialogAnswer.Run(() => ShellHost.Call(form, "FileOpen", path), "Save", "OK"));
            Assert.Contains("Keep me", editor.Text);
        }

        [Theory]
        [InlineData("ribExportHtml_Click", "htm", "<html", "<p> Report tea")]
        [InlineData("ribExportRtf_Click", "doc", @"{\rtf", @"\b0  Report tea")]
        public void ExportReport_WritesTheDocumentInTheChosenFormat(string handler, string ext, string start, string line)
        {
            Type(" Report tea");
            string path = Path.Combine(folder, "report." + ext);

            // The export asks for a file in a dialog captioned "Save project as", then shows a
            // "Save report" message, answered OK.
            DialogAnswer.Run(() => AnswerFile(() => ShellHost.Call(form, handler, null, EventArgs.Empty), "Save project as", path), "Save report", "OK");

            string report = File.ReadAllText(path);
            // Leading whitespace is trimmed and case ignored, so "<HTML" passes too.
            Assert.StartsWith(start, report.TrimStart(), StringComparison.OrdinalIgnoreCase);
            // The line keeps its own font, not the first heading's.
            Assert.Contains(line, report);
        }
        #endregion

        #region Helpers
        private void Type(string text)
        {
            // Appends at the very end by replacing an empty selection, not by keystrokes.
            editor.Selection.Start = editor.Text.Length;
            editor.Selection.Text = text;
        }

        private string SaveAs(string name)
        {
            // The extension is taken from the filter's last "*." on: for "…|*.abc" that is ".abc",
            // so the file matches the current type.
            string path = Path.Combine(folder, name + files.FilesFilter.Substring(files.FilesFilter.LastIndexOf("*.") + 1));
            AnswerFile(() => ShellHost.Call(form, "ribOrbMenuSaveAs_Click", null, EventArgs.Empty), "Save As", path);
            Assert.True(File.Exists(path));
            return path;
        }

        private List<string> Fields()
        {
            List<string> fields = new List<string>();
            foreach (TextField field in editor.TextFields)
            {
                XmlDocument name = new XmlDocument();
                // Each field's Name is an XML element whose type attribute gives its kind, such as
                // topic or diagram.
                name.LoadXml(field.Name);
                fields.Add(name.DocumentElement.GetAttribute("type") + ":" + field.Text);
            }
            return fields;
        }

        private XmlNodeList Projects()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ShellHost.Field<string>(form, "templatesXML"));
            // Each child of the root "projects" element is one project type, carrying id, ext and
            // the other attributes read by the tests.
            return doc.SelectNodes("/projects/*");
        }

        private string TemplateText(string id)
        {
            // A scratch TextControl loads the template's RTF, so its Text can be compared with the
            // editor's.
            using (TextControl tx = new TextControl())
            {
                tx.CreateControl();
                tx.Load(ShellHost.Field<Dictionary<string, string>>(form, "rtfTemplates")[id], StringStreamType.RichTextFormat);
                return tx.Text;
            }
        }

        private static T Control<T>(Form owner, string name)
        {
            // Reads a form's private field of that name by reflection.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs action; the file dialog captioned caption gets path as its file name and its Save or Open click.
        /// </summary>
        private static void AnswerFile(Action action, string caption, string path)
        {
            // In the file dialog, every combo box that can be typed into gets the path. The
            // answers then click Save in a Save dialog, or Open in an Open one, under the given
            // caption.
            DialogAnswer.Run(action, dialog =>
            {
                foreach (Control c in dialog.Controls)
                {
                    ComboBox box = c as ComboBox;
                    if (box != null && box.DropDownStyle != ComboBoxStyle.DropDownList)
                    {
                        box.Text = path;
                    }
                }
            }, caption, "Save", caption, "Open");
        }
        #endregion
    }
}
