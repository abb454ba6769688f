/*
 * Tests the shell's standalone dialogs (the start screen, the hyperlink dialog, paste special,
 * options and the search window) by driving each form as a user would. Every test builds a form,
 * shows it, sets its private controls through reflection by field name and presses buttons with
 * PerformClick. It then checks the event arguments the form raised, or the state it left. Get and
 * Click are the only way into the forms' private members. GetField returns null for an unknown
 * name, so a renamed control field ends in a NullReferenceException rather than an assertion
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.IdObjects;
using Id.TRIZ.Searcher;
using Id.TRIZ.Shell;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class ShellFormsTests
    {
        /// <summary>
        /// Two project templates handed to frmStart. List order decides the index, so index 1 in
        /// the tests is the pf entry. Only the isq entry carries the wizard attributes, which the
        /// recent-file case relies on. Each ext attribute is what a recent file's extension is
        /// matched against.
        /// </summary>
        private const string TemplatesXml =
            "<projects>" +
            "<project id='isq' name='Innovation Situation' ext='isp' homeurl='help/isq.htm' directions='directions.xml' " +
            "tabproduct='ISQ' wizard='true' wizardpath='Shell\\isqwizard.xml' />" +
            "<project id='pf' name='Problem Formulation' ext='ipf' homeurl='help/pf.htm' directions='pf.xml' tabproduct='PF' />" +
            "</projects>";

        /// <summary>
        /// Reads an instance field of any visibility by name from the object's runtime type and
        /// casts it to T. A field of another type throws InvalidCastException.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Clicks a button found by its field name, running the button's own Click handlers.
        /// </summary>
        private static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Builds and shows a fresh start screen for each case, since a case ends with the form's
        /// DialogResult set. The recent list holds an ipf path with an upper-case extension at
        /// index 0 and an isp path at index 1. The 6 passed in is read back from MaxFiles in the
        /// first test.
        /// </summary>
        private static frmStart NewStart(List<ProjectEventArgs> chosen)
        {
            StringCollection mru = new StringCollection { "/tmp/a/report.IPF", "/tmp/b/old.isp" };
            frmStart f = new frmStart(mru, 6, "ISP files (*.isp)|*.isp", "", "", new StringCollection(), "", false, TemplatesXml);
            // Every ProjectClicked argument is collected, so a test can assert exactly one with
            // Single or none with Empty.
            f.ProjectClicked += (s, e) => chosen.Add(e);
            // Shown non-modally, so the test keeps control and can set lists and click buttons.
            f.Show();
            return f;
        }

        [Fact]
        public void StartScreen_EndsAsNewOfTheChosenType_OpenOfTheChosenFile_OrExit()
        {
            List<ProjectEventArgs> chosen = new List<ProjectEventArgs>();

            frmStart f = NewStart(chosen);
            // Template names appear in XML order, which is why SelectedIndex 1 below selects the
            // pf project.
            Assert.Equal(new[] { "Innovation Situation", "Problem Formulation" }, Get<ListBox>(f, "lstTemplates").Items.Cast<string>());
            Assert.Equal(6, f.MaxFiles);
            Get<ListBox>(f, "lstTemplates").SelectedIndex = 1;
            Click(f, "btnNew");
            ProjectEventArgs e = chosen.Single();
            Assert.Equal(frmStart.StartMode.New, e.Mode);
            Assert.Equal("pf", e.Id);
            Assert.Equal("help/pf.htm", e.HomeUrl);
            Assert.Equal("pf.xml", e.Directions);
            // The filter is built from the template's ext attribute: ipf gives Project
            // Files(*.ipf)|*.ipf, not the ISP filter passed to the constructor.
            Assert.Equal("Project Files(*.ipf)|*.ipf", e.Filter);
            Assert.Equal("PF", e.TabProduct);
            // pf has no wizard attributes, so WizardShow is false and WizardPath comes back as an
            // empty string, not null.
            Assert.False(e.WizardShow);
            Assert.Equal("", e.WizardPath);
            Assert.Equal(DialogResult.OK, f.DialogResult);

            // A recent file opens as the project type of its extension.
            chosen.Clear();
            f = NewStart(chosen);
            // Index 1 is /tmp/b/old.isp. Its isp extension matches the isq template, so the
            // arguments carry isq's id and wizard settings.
            Get<ListBox>(f, "lstRecent").SelectedIndex = 1;
            Click(f, "btnOpen");
            e = chosen.Single();
            Assert.Equal(frmStart.StartMode.Open, e.Mode);
            Assert.Equal("/tmp/b/old.isp", e.FileName);
            Assert.Equal("isq", e.Id);
            Assert.True(e.WizardShow);
            Assert.Equal("Shell\\isqwizard.xml", e.WizardPath);

            // Exit tells nothing: the shell's start mode stays Exit, the default.
            chosen.Clear();
            f = NewStart(chosen);
            Click(f, "btnExit");
            Assert.Empty(chosen);
            Assert.Equal(DialogResult.Cancel, f.DialogResult);
            Assert.Equal(frmStart.StartMode.Exit, default(frmStart.StartMode));
        }

        [Fact]
        public void HyperlinkDialog_CreatesUpdatesOrRemovesTheLink()
        {
            List<string> results = new List<string>();
            // Flattens each event into field text, target and text joined by bars. It writes -
            // when no TextField is carried, which is what a brand new link gives.
            SubmitedHyperLinkHandler log = (s, e) => results.Add((e.TextField == null ? "-" : e.TextField.Text) + "|" + e.Target + "|" + e.Text);

            // The constructor for a new link takes only the selected text. Its OK button stays
            // disabled until a URL is typed.
            frmHyperLink f = new frmHyperLink("Selected words");
            f.NewHyperlinkCreated += log;
            // A handler on the other event records wrong event, so Single fails if the dialog
            // raises the wrong event or both.
            f.UpdatedHyperlinkCreated += (s, e) => results.Add("wrong event");
            f.Show();
            Assert.False(Get<Button>(f, "btnOK").Enabled);
            Get<TextBox>(f, "txtUrl").Text = "http://example.org/page";
            Click(f, "btnOK");
            // The new link's text is the selected words given to the constructor, and no field
            // exists yet.
            Assert.Equal("-|http://example.org/page|Selected words", results.Single());

            results.Clear();
            HypertextLink link = new HypertextLink("Old text", "old.htm");
            // The constructor for editing takes the existing link with its current text and
            // target. OK then raises UpdatedHyperlinkCreated with the old field, whose text is
            // still Old text, plus the new target and text.
            f = new frmHyperLink(link, "Old text", "old.htm");
            f.UpdatedHyperlinkCreated += log;
            f.NewHyperlinkCreated += (s, e) => results.Add("wrong event");
            f.Show();
            Get<TextBox>(f, "txtText").Text = "New text";
            Get<TextBox>(f, "txtUrl").Text = "new.htm";
            Click(f, "btnOK");
            Assert.Equal("Old text|new.htm|New text", results.Single());

            results.Clear();
            f = new frmHyperLink(link, "Old text", "old.htm");
            f.RemoveHyperlink += log;
            f.UpdatedHyperlinkCreated += (s, e) => results.Add("wrong event");
            f.Show();
            Click(f, "btnRemove");
            // Remove reports the link as it was: the field, the old target and the old text.
            Assert.Equal("Old text|old.htm|Old text", results.Single());
        }

        [Fact]
        public void PasteSpecial_ListsADiagramFirst_ThenTheFormatsTheControlCanPaste()
        {
            // A bare TextControl is enough here. The expected list is built from the control's own
            // GetClipboardFormats, so the test does not depend on which formats that returns.
            TextControl tx = new TextControl();
            DataObject data = new DataObject();
            // A DiagramFormat entry holding an IdObj.Pf makes the form put Diagram at the head of
            // the list and select it.
            data.SetData("DiagramFormat", new IdObj.Pf("DGR-1", "Tree", "<pf/>", "pf.htm"));
            data.SetData(DataFormats.Text, "some text");
            // The clipboard is filled before the form is created and shown, since the form lists
            // what is on it.
            Clipboard.SetDataObject(data);
            frmPasteSpecial f = new frmPasteSpecial { TextControl = tx };
            f.Show();
            ListBox list = Get<ListBox>(f, "lstFormats");
            List<object> expected = new List<object> { "Diagram" };
            expected.AddRange(tx.GetClipboardFormats().Cast<object>());
            Assert.Equal(expected, list.Items.Cast<object>());
            Assert.Equal("Diagram", f.SelectedItem.ToString());
            f.Close();

            // Plain text alone removes the Diagram entry. The list is then exactly the control's
            // formats, which include PlainText.
            Clipboard.SetText("only text");
            f = new frmPasteSpecial { TextControl = tx };
            f.Show();
            Assert.Equal(tx.GetClipboardFormats().Cast<object>(), Get<ListBox>(f, "lstFormats").Items.Cast<object>());
            Assert.Contains(ClipboardFormat.PlainText, Get<ListBox>(f, "lstFormats").Items.Cast<object>());
            Assert.DoesNotContain("Diagram", Get<ListBox>(f, "lstFormats").Items.Cast<object>());
            f.Close();
        }

        [Fact]
        public void Options_ComeBackInOptionsSaved()
        {
            // Stays null unless OptionsSaved fires, so a missing event fails at the first assert.
            OptionsSaveEventArgs saved = null;
            // Keys are the topic ids the targets refer to. Combo index 2 below picks the third
            // entry, T2 Ideas.
            Dictionary<string, string> topics = new Dictionary<string, string> { { "0", "Any" }, { "T1", "Problem" }, { "T2", "Ideas" } };
            frmOptions f = new frmOptions("en-US");
            f.MaxFiles = 5;
            f.ShowSave = true;
            f.ShowRate = false;
            f.Languages = new StringCollection { "en-US", "de-DE" };
            f.Styles = new Dictionary<string, string> { { "Blue", "Blue ribbon" }, { "White", "White ribbon" } };
            // The current style and topic targets are given by key only. The asserts show that
            // saved pairs come back with the name looked up from Topics, for example T1 with
            // Problem.
            f.Style = new KeyValuePair<string, string>("Blue", "");
            f.Topics = topics;
            f.TopicTargetDgr = new KeyValuePair<string, string>("T1", "");
            f.TopicTargetIdea = new KeyValuePair<string, string>("T2", "");
            f.TopicTargetDir = new KeyValuePair<string, string>("0", "");
            f.OptionsSaved += (s, e) => saved = e;
            f.Show();

            // The user's edits are language, the second style (White), the third topic for
            // directions (T2), max files 9 and rating on. ShowSave and the context bar are left
            // alone.
            Get<ComboBox>(f, "cmbLanguage").SelectedItem = "de-DE";
            Get<ComboBox>(f, "cmbStyle").SelectedIndex = 1;
            Get<ComboBox>(f, "cmbTopicDir").SelectedIndex = 2;
            Get<NumericUpDown>(f, "numMaxFiles").Value = 9;
            Get<CheckBox>(f, "chkShowRate").Checked = true;
            Click(f, "btnOK");

            Assert.Equal(9, saved.MaxFiles);
            Assert.True(saved.ShowSave);
            Assert.True(saved.ShowRate);
            // ShowContextBar was never set, so it comes back false.
            Assert.False(saved.ShowContextBar);
            Assert.Equal("de-DE", saved.Language);
            Assert.Equal("White", saved.Style);
            Assert.Equal(new KeyValuePair<string, string>("T1", "Problem"), saved.TopicTargetDgr);
            Assert.Equal(new KeyValuePair<string, string>("T2", "Ideas"), saved.TopicTargetIdea);
            // The directions target started as 0 Any and comes back as the chosen T2 Ideas.
            Assert.Equal(new KeyValuePair<string, string>("T2", "Ideas"), saved.TopicTargetDir);
        }

        [Fact]
        public void SearchWindow_BuildsTheMissingIndex_ListsThePagesWithTheWord_AndAClickRaisesAnchorClicked()
        {
            // A unique temp root keeps runs apart. The finally block removes it.
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // lib holds two pages. lib/skip holds a third that also contains lever, but skip is
            // passed as an excluded folder name, so only Levers is found.
            Directory.CreateDirectory(Path.Combine(root, "lib", "skip"));
            File.WriteAllText(Path.Combine(root, "lib", "levers.htm"), "<html><title>Levers</title><body>A lever moves the load.</body></html>");
            File.WriteAllText(Path.Combine(root, "lib", "wheels.htm"), "<html><title>Wheels</title><body>A wheel rolls.</body></html>");
            File.WriteAllText(Path.Combine(root, "lib", "skip", "draft.htm"), "<html><title>Draft</title><body>lever draft</body></html>");
            // This index folder does not exist yet, so the window must build it before it can
            // search.
            string index = Path.Combine(root, "index");
            List<string> urls = new List<string>();
            try
            {
                frmSearchEx f = frmSearchEx.Instance;
                f.AnchorClicked += (s, e) => urls.Add(e.Url);
                // The arguments are no owner, the folders to index, the index path and the folder
                // names to leave out.
                f.ShowForm(null, new[] { Path.Combine(root, "lib") }, index, new[] { "skip" });
                Assert.Equal("frmSearchEx", f.Name);
                Get<TextBox>(f, "txtSearch").Text = "lever";
                Click(f, "btnSearch");

                ListBox results = Get<ListBox>(f, "lstResults");
                // Results are SearchResult items whose Title comes from each page's title element.
                Assert.Equal(new[] { "Levers" }, results.Items.Cast<SearchResult>().Select(r => r.Title));
                // A separate Searcher's CheckIndex on the same index path must now return true, so
                // the index was written to disk.
                Assert.True(new Id.TRIZ.Searcher.Searcher(new[] { root }, index, new string[0]).CheckIndex());
                results.SelectedIndex = 0;
                // The list's click handler is private, so it is called by reflection with the list
                // as sender.
                MethodInfo click = typeof(frmSearchEx).GetMethod("lstResults_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                click.Invoke(f, new object[] { results, EventArgs.Empty });
                // The raised URL is the page's file path as an absolute file URI.
                Assert.Equal(new[] { new Uri(Path.Combine(root, "lib", "levers.htm")).AbsoluteUri }, urls);
                f.Close();
            }
            finally
            {
                // Recursive delete removes the pages and the built index even after a failed
                // assert.
                Directory.Delete(root, true);
            }
        }
    }
}
