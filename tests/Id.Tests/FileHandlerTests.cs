/*
 * Drives FileHandler over the TextControl stub with files in new temporary folders. Every handler
 * records its ProjectFileFinished events, so each save, open or new is checked through its event
 * and its return value. Files are written by one handler and read by a separate handler with its
 * own control. Anything found after opening must therefore have come from the file itself. The
 * remaining checks cover the empty template, the bound on the recent-file list, a damaged file,
 * and the sorting of dragged files.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Id.Core.FileHandler;
using Id.Core.IdObjects;
using Id.TRIZ.IspProject;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class FileHandlerTests
    {
        /// <summary>
        /// Template handed to every handler. FileNew is expected to load it, so the control
        /// afterwards reads "Empty page".
        /// </summary>
        private const string Empty = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\f0\fs20 Empty page}";

        private static string TempDir()
        {
            // The "N" format gives the GUID as 32 hex digits with no hyphens. Each call therefore
            // gets its own folder, and tests cannot see each other's files. The folders are not
            // deleted.
            string dir = Path.Combine(Path.GetTempPath(), "fh" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A handler over a new control, recording every Finished event.</summary>
        private static FileHandler NewHandler(TextControl tx, List<ProjectFileHandlerEventArgs> finished, int maxFiles = 4)
        {
            // The last argument bounds the recent-file list. The recent-files check passes 2, and
            // all other tests use the default 4.
            FileHandler fh = new FileHandler(null, tx, Empty, null, maxFiles);
            fh.Base64 = true;
            fh.ProjectFileFinished += (s, e) => finished.Add(e);
            return fh;
        }

        /// <summary>Saves a one-line document under that name and gives back the path.</summary>
        private static string SaveSimple(string dir, string name)
        {
            // Uses a throwaway handler, so the saved file does not enter the recent list of the
            // handler under test.
            FileHandler fh = NewHandler(new TextControl(), new List<ProjectFileHandlerEventArgs>());
            fh.DocumentFileName = Path.Combine(dir, name);
            fh.FileSave(new List<IdObj.Idea>(), new IdObj.PfCollection());
            return fh.DocumentFileName;
        }

        [Fact]
        public void SavedProject_OpensInNewHandler_WithTextFieldIdeaAndDiagram()
        {
            string dir = TempDir();
            TextControl tx = new TextControl();
            List<ProjectFileHandlerEventArgs> saved = new List<ProjectFileHandlerEventArgs>();
            FileHandler fh = NewHandler(tx, saved);
            tx.Text = "Intro text\n";
            // Moves the caret to the end, so the field added next lands after "Intro text\n". That
            // is why the opened text must start with "Intro text\nProblem topic".
            tx.Select(tx.Text.Length, 0);
            TextField topic = new TextField("Problem topic");
            tx.TextFields.Add(topic);
            // The name is set after the field is added. This markup string must come back
            // unchanged after saving and opening.
            topic.Name = "<isqfield name=\"topic\" id=\"T1\" type=\"heading\"/>";
            fh.setDocumentDirty(true, tx.CanUndo);
            List<IdObj.Idea> ideas = new List<IdObj.Idea> { new IdObj.Idea { Title = "Cool lid", Rtf = @"{\rtf1 Lid idea}" } };
            // Going by the check below, Pf takes id, title, XML content and then URL. The URL is
            // read back through pf.Url, not in constructor order.
            IdObj.PfCollection pfs = new IdObj.PfCollection { new IdObj.Pf("DGR-1", "Hot cup", "<pf><node id=\"1\"/></pf>", "dgr://1") };

            fh.DocumentFileName = Path.Combine(dir, "cup.abc");
            fh.FileSave(ideas, pfs);

            // Single also requires exactly one Finished event for the save, and a clean save is
            // expected to clear the dirty flag.
            Assert.Equal(0, saved.Single().Err);
            Assert.Equal("save", saved.Single().Mode);
            Assert.False(fh.DocumentDirty);
            // The title is only the file name, without its folder.
            Assert.Equal("cup.abc", fh.DocumentTitle);

            TextControl tx2 = new TextControl();
            List<ProjectFileHandlerEventArgs> opened = new List<ProjectFileHandlerEventArgs>();
            FileHandler fh2 = NewHandler(tx2, opened);
            Project p = fh2.FileOpen(fh.DocumentFileName);

            // The returned project must be the same object the Finished event carries.
            Assert.Same(p, opened.Single().Project);
            Assert.Equal(0, opened.Single().Err);
            Assert.StartsWith("Intro text\nProblem topic", tx2.Text);
            TextField field = tx2.TextFields.Cast<TextField>().Single();
            Assert.Equal("Problem topic", field.Text);
            Assert.Equal(topic.Name, field.Name);
            Assert.Equal("Cool lid", p.Ideas.Single().Title);
            // The idea's Rtf is expected to come back through Content.Value.
            Assert.Equal(@"{\rtf1 Lid idea}", p.Ideas.Single().Content.Value);
            IdObj.Pf pf = p.Formulators.Single();
            Assert.Equal(new[] { "DGR-1", "Hot cup", "dgr://1", "<pf><node id=\"1\"/></pf>" }, new[] { pf.Id, pf.Title, pf.Url, pf.XmlContent });
            Assert.Equal(fh.DocumentFileName, fh2.DocumentFileName);
            Assert.False(fh2.DocumentDirty);
        }

        [Fact]
        public void FileNew_LoadsEmptyTemplate_ClearsNameAndProject()
        {
            // A file is opened first, so there is a name and a project for FileNew to clear.
            string path = SaveSimple(TempDir(), "old.abc");
            TextControl tx = new TextControl();
            List<ProjectFileHandlerEventArgs> finished = new List<ProjectFileHandlerEventArgs>();
            FileHandler fh = NewHandler(tx, finished);
            fh.FileOpen(path);
            tx.Text = "Changed";
            fh.setDocumentDirty(true, true);

            Project p = fh.FileNew(string.Empty);

            // TrimEnd lets the template text be followed by line breaks.
            Assert.Equal("Empty page", tx.Text.TrimEnd());
            Assert.Equal("", fh.DocumentFileName);
            Assert.Equal("Untitled", fh.DocumentTitle);
            Assert.False(fh.DocumentDirty);
            // The last Finished event must carry the new project that FileNew returned.
            Assert.Same(p, finished.Last().Project);
            Assert.Empty(p.Ideas);
            Assert.Empty(p.Formulators);
        }

        [Fact]
        public void RecentFiles_NewestFirst_NoRepeats_AtMostMax()
        {
            string dir = TempDir();
            // The three files are saved by other handlers, so the list under test starts empty.
            string a = SaveSimple(dir, "a.abc"), b = SaveSimple(dir, "b.abc"), c = SaveSimple(dir, "c.abc");
            FileHandler fh = NewHandler(new TextControl(), new List<ProjectFileHandlerEventArgs>(), 2);

            // With a bound of 2: a gives [a]; b gives [b, a]; reopening a moves it to the front as
            // [a, b] with no duplicate; c then gives [c, a], dropping b as the oldest.
            fh.FileOpen(a);
            fh.FileOpen(b);
            fh.FileOpen(a);
            Assert.Equal(new[] { a, b }, fh.FileListMRU.Cast<string>());
            fh.FileOpen(c);
            Assert.Equal(new[] { c, a }, fh.FileListMRU.Cast<string>());
            // Lowering the bound to 1 is expected to cut the existing list to its newest entry.
            fh.UpdateRecentMenu(1);
            Assert.Equal(new[] { c }, fh.FileListMRU.Cast<string>());
        }

        [Fact]
        public void DamagedFile_FinishesWithError_LeavesControlAsItWas()
        {
            string dir = TempDir();
            string damaged = Path.Combine(dir, "bad.abc");
            // Plain text, so opening it cannot yield a project.
            File.WriteAllText(damaged, "not a zip archive");
            TextControl tx = new TextControl();
            List<ProjectFileHandlerEventArgs> finished = new List<ProjectFileHandlerEventArgs>();
            FileHandler fh = NewHandler(tx, finished);
            tx.Text = "Keep me";
            fh.DocumentFileName = Path.Combine(dir, "mine.abc");

            // A failed open must return null and report the failure only through the event's
            // nonzero Err and null Project. The control text, the current file name and the recent
            // list must stay as they were.
            Assert.Null(fh.FileOpen(damaged));

            Assert.NotEqual(0, finished.Single().Err);
            Assert.Null(finished.Single().Project);
            Assert.Equal("Keep me", tx.Text);
            Assert.Equal(Path.Combine(dir, "mine.abc"), fh.DocumentFileName);
            Assert.Empty(fh.FileListMRU);
        }

        [Fact]
        public void DraggedFiles_SortedIntoImagesAndDiagrams()
        {
            string dir = TempDir();
            string png = Path.Combine(dir, "pic.png"), prb = Path.Combine(dir, "cup.prb"), txt = Path.Combine(dir, "note.txt");
            // The using block disposes the bitmap once the file is written. The PNG is a real 4 by
            // 4 image, not just a name.
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            File.WriteAllText(prb, "<?xml version=\"1.0\"?><!--Problem Formulator--><pf/>");
            File.WriteAllText(txt, "plain");
            FileDragDropHandler dd = new FileDragDropHandler();

            // The image goes to ImageFiles and the .prb file to DiagramFiles. The text file is
            // expected in neither list.
            dd.CheckDraggedFiles(new[] { png, prb, txt });
            Assert.Equal(new[] { png }, dd.ImageFiles);
            Assert.Equal(new[] { prb }, dd.DiagramFiles);
            // Reset must empty the lists before the handler is used again.
            dd.Reset();
            Assert.Empty(dd.ImageFiles);
        }
    }
}
