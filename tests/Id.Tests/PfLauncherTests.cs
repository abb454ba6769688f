/*
 * Tests of PfLauncher, which keeps problem-formulation diagrams by id, opens a frmPf window for
 * each, writes the window's edits back into the diagram's XML content and raises events when
 * directions are submitted. The helpers find the test source directory, read the sample .prb from
 * it and point the launcher at the shipped directions.xml before the sample diagram is added and
 * shown. The tests drive the window only through its public controls, by setting SelectedIndex or
 * Text and calling PerformClick. They then check the launcher's collection, the saved XML, the
 * formulated direction texts and the order in which the submit events fire. Each test that opens a
 * window closes the launcher at its end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Id.TRIZ.PFLauncher;
using Xunit;

namespace Id.Tests
{
    public class PfLauncherTests
    {
        /// <summary>
        /// CallerFilePath is filled in at compile time with this source file's path, so the result
        /// is the test project's source directory whatever the working directory is when the tests
        /// run.
        /// </summary>
        private static string Here([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(file);
        }

        private static string Sample()
        {
            // Read anew on each call; SetContent_IsGetPfContent compares the stored content with a
            // second read, so the two match as long as the file does not change between reads.
            return File.ReadAllText(Path.Combine(Here(), "Data", "hotcup.prb"));
        }

        /// <summary>A launcher over the shipped directions file, with the sample diagram open.</summary>
        private static frmPf OpenSample(PfLauncher launcher)
        {
            // Two levels up from tests/Id.Tests is the folder that holds Id.TRIZ.Shell; the path
            // is set before the diagram is added and shown.
            launcher.DirectionsFile = Path.Combine(Here(), "..", "..", "Id.TRIZ.Shell", "Shell", "directions.xml");
            launcher.Add("DGR-1", "Hot cup", Sample());
            launcher.Show("DGR-1");
            // GetActiveForm is cast to frmPf so the tests can reach the window's list boxes and
            // buttons.
            return (frmPf)launcher.GetActiveForm("DGR-1");
        }

        private static string[] Texts(frmPf f)
        {
            // Each item in the checked list is a PfLauncherEventArgs; the cast throws if any item
            // has another type, and the texts keep the list's order.
            return f.clbDirections.Items.Cast<PfLauncherEventArgs>().Select(d => d.DirText).ToArray();
        }

        [Fact]
        public void AddRenameRemove_AreWhatGetPfCollectionReturns()
        {
            PfLauncher launcher = new PfLauncher();
            // Added without content here; DGR-2 gets the sample content.
            launcher.Add("DGR-1", "First");
            launcher.Add("DGR-2", "Second", Sample());
            launcher.Rename("DGR-1", "Renamed");
            launcher.Remove("DGR-2");

            // Rename keeps the id and Remove drops DGR-2, so only "DGR-1:Renamed" is left.
            Assert.Equal(new[] { "DGR-1:Renamed" }, launcher.GetPfCollection().Select(p => p.Id + ":" + p.Title).ToArray());
            Assert.False(launcher.ContainsId("DGR-2"));
            // A link that holds the diagram's id names it; an unknown one gives "".
            Assert.Equal("Renamed", launcher.GetPfName("file:///doc.html#DGR-1"));
            // An id that matches no diagram gives an empty string, not null.
            Assert.Equal("", launcher.GetPfName("DGR-9"));
            launcher.Clear();
            Assert.Empty(launcher.GetPfCollection());
        }

        [Fact]
        public void SetContent_IsGetPfContent_AndReloadsTheOpenWindow()
        {
            PfLauncher launcher = new PfLauncher();
            launcher.Add("DGR-1", "Hot cup");
            // The window can be fetched without Show, and a diagram added with no content lists no
            // elements.
            frmPf f = (frmPf)launcher.GetActiveForm("DGR-1");
            Assert.Empty(f.lstElements.Items);

            launcher.SetContent(Sample(), "DGR-1");

            Assert.Equal(Sample(), launcher.GetPfContent("DGR-1"));
            // The sample holds three nodes and two links, and SetContent reloads the already open
            // window with them.
            Assert.Equal(3, f.lstElements.Items.Count);
            Assert.Equal(2, f.lstLinks.Items.Count);
            launcher.Close();
        }

        [Fact]
        public void WindowEdits_AreWrittenToTheDiagramContent()
        {
            PfLauncher launcher = new PfLauncher();
            frmPf f = OpenSample(launcher);
            Assert.True(launcher.IsPfVisible());

            // A new element is appended at index 3 and gets id 4, the next free id, so the count
            // goes on past the sample's ids.
            f.txtText.Text = "Sleeve";
            f.btnAdd.PerformClick();
            f.lstElements.SelectedIndex = 3;
            f.txtText.Text = "Cardboard sleeve";
            f.btnRename.PerformClick();
            // The selected element, now "Cardboard sleeve", is linked to entry 1 of the link-to
            // list; the saved XML shows this link as 4>2.
            f.cboLinkTo.SelectedIndex = 1;
            f.btnLink.PerformClick();
            f.lstElements.SelectedIndex = 0;
            // Removing index 0 drops "Hold hot coffee" together with its links; the remaining ids
            // are not renumbered.
            f.btnRemove.PerformClick();
            // CreateFunction adds "Pour coffee" as id 5 to a known diagram and returns false for
            // an unknown id.
            Assert.True(launcher.CreateFunction("DGR-1", "Pour coffee"));
            Assert.False(launcher.CreateFunction("DGR-9", "Pour coffee"));

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(launcher.GetPfContent("DGR-1"));
            Assert.Equal(new[] { "2:Cup burns the hand", "3:Thin cup wall", "4:Cardboard sleeve", "5:Pour coffee" },
                doc.SelectNodes("/diagram/node").Cast<System.Xml.XmlElement>().Select(n => n.GetAttribute("id") + ":" + n.GetAttribute("text")).ToArray());
            // The links of the removed element went with it.
            Assert.Equal(new[] { "3>2", "4>2" },
                doc.SelectNodes("/diagram/link").Cast<System.Xml.XmlElement>().Select(n => n.GetAttribute("from") + ">" + n.GetAttribute("to")).ToArray());
            launcher.Close();
            Assert.False(launcher.IsPfVisible());
        }

        [Fact]
        public void Formulate_FillsTheDirectionTemplatesWithTheElementAndItsNeighbours()
        {
            PfLauncher launcher = new PfLauncher();
            frmPf f = OpenSample(launcher);

            // Index 1 is "Cup burns the hand", which has two neighbours; this gives one
            // elimination text plus two templates for each neighbour, five in all.
            f.lstElements.SelectedIndex = 1;
            f.btnFormulate.PerformClick();
            Assert.Equal(new[]
            {
                "Find a way to eliminate, reduce or prevent {Cup burns the hand}.",
                "Find a way to prevent {Cup burns the hand} without giving up (Hold hot coffee).",
                "Find a way to prevent {Cup burns the hand} without giving up (Thin cup wall).",
                "Find a way to obtain {Cup burns the hand} that does not require (Hold hot coffee).",
                "Find a way to obtain {Cup burns the hand} that does not require (Thin cup wall).",
            }, Texts(f));

            // Index 0, "Hold hot coffee", gives two directions; the second names the element it
            // causes in square brackets.
            f.lstElements.SelectedIndex = 0;
            f.btnFormulate.PerformClick();
            Assert.Equal(new[]
            {
                "Find an alternative way to provide {Hold hot coffee}.",
                "Find a way to provide {Hold hot coffee} that does not cause [Cup burns the hand].",
            }, Texts(f));
            PfLauncherEventArgs d = (PfLauncherEventArgs)f.clbDirections.Items[1];
            // Joined with "|", the second direction holds DirType 2, a DiagramCode that carries
            // its own bars ("|PF=4|"), the node list "1,2" (the element, then its neighbour), the
            // formulate type "pf" and the diagram id.
            Assert.Equal("direction|2||PF=4||1,2|pf|DGR-1", string.Join("|", d.Type, d.DirType, d.DiagramCode, d.NodeList, d.FormulateType, d.Id));
            launcher.Close();
        }

        [Fact]
        public void Submit_RaisesBefore_OneSubmitedPerCheckedDirection_ThenAfter()
        {
            PfLauncher launcher = new PfLauncher();
            frmPf f = OpenSample(launcher);
            List<string> raised = new List<string>();
            // The title comes from GetDirectionTitle for the diagram id that the before event
            // carries.
            launcher.PfDirectionsBeforeSubmited += (s, e) => raised.Add("before " + e.Id + " " + launcher.GetDirectionTitle(e.Id));
            launcher.PfDirectionsSubmited += (s, e) => raised.Add(e.DirType + " " + e.DirText + " " + ((PfLauncher)s).GetLastActiveId());
            // The after handler calls SubmitCompleted with the same id; after that, the checks are
            // found cleared.
            launcher.PfDirectionsAfterSubmited += (s, e) => { raised.Add("after " + e.Id); launcher.SubmitCompleted(e.Id); };

            f.lstElements.SelectedIndex = 1;
            f.btnFormulate.PerformClick();
            // Of the five formulated directions only the first and the last are checked, so
            // Submited fires twice, with DirType 1 and then 3, in list order.
            f.clbDirections.SetItemChecked(0, true);
            f.clbDirections.SetItemChecked(4, true);
            f.btnSubmit.PerformClick();

            Assert.Equal(new[]
            {
                "before DGR-1 Directions formulated from \"Hot cup\"",
                "1 Find a way to eliminate, reduce or prevent {Cup burns the hand}. DGR-1",
                "3 Find a way to obtain {Cup burns the hand} that does not require (Thin cup wall). DGR-1",
                "after DGR-1",
            }, raised);
            Assert.Empty(f.clbDirections.CheckedItems);
            launcher.Close();
        }
    }
}
