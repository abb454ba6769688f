/*
 * Tests of RefBuilder, which reads a refines database and shows a frmRefine page listing the
 * refine rules for a direction. The database holds db elements by id; each has directions with a
 * signature and dirtype, and refines keyed by direction id with a type, url and text. Each test
 * instance writes a small database into its own temp directory. The Build helper calls Find first,
 * then BuildRefineDirections, and reads the page text from the Editor of the single open
 * frmRefine. Submission is driven by invoking the page's non-public HtmlEventHandler.SubmitChecked
 * with the data island, and the builder's BeforeSubmited, Submited and AfterSubmited events are
 * recorded. Dispose closes every open form, so each test finds exactly one frmRefine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Id.Core.HtmlEventHandler;
using Id.Core.LiteBrowser;
using Id.TRIZ.RefineBuilder;
using Xunit;

namespace Id.Tests
{
    public class RefBuilderTests : IDisposable
    {
        /// <summary>
        /// The square-bracket part is "noise" and the round-bracket part is "pump"; refid 7 points
        /// at direction 7 of the database.
        /// </summary>
        private const string DirXml = "<isqfield name='Eliminate [noise] of (pump)' id='1' refid='7' />";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a directory of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "refb" + Guid.NewGuid().ToString("N"));
        private readonly RefBuilder builder;

        public RefBuilderTests()
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "refines.xml");
            // IWB holds direction 7 (signature HE,HF, dirtype 1) with two refines and direction 8
            // (UF, dirtype 2) with one; PF holds only direction 9 (HF, dirtype 2) and no refines.
            File.WriteAllText(path,
                "<refinesdb><db id='IWB'><directions>" +
                "<direction id='7' text='Eliminate' signature='HE,HF' dirtype='1' />" +
                "<direction id='8' text='Improve' signature='UF' dirtype='2' />" +
                "</directions><refines>" +
                "<refine id='7' type='3' url='r1.htm' text='Remove (~X)' />" +
                "<refine id='7' type='2' url='r2.htm' text='Use [~X]' />" +
                "<refine id='8' type='3' url='r3.htm' text='Improve (~X)' />" +
                "</refines></db><db id='PF'><directions>" +
                "<direction id='9' text='Prevent' signature='HF' dirtype='2' />" +
                "</directions><refines /></db></refinesdb>");
            builder = new RefBuilder(path);
        }

        public void Dispose()
        {
            // The list is copied first, because closing a form changes Application.OpenForms while
            // it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Find_MatchesSignatureAndType_OrIdWithinFormulateType()
        {
            // HF is in the signature of IWB's dirtype-1 direction 7, so this is true; with type 2
            // only direction 8 applies, and its UF signature does not match.
            Assert.True(builder.Find("|PF=x|HF=(pump)|", "1", "IWB"));
            Assert.False(builder.Find("|HF=(pump)|", "2", "IWB"));
            // An HF key with no value does not match.
            Assert.False(builder.Find("|HF=|", "1", "IWB"));
            // In PF, direction 9 has signature HF and dirtype 2, so this matches.
            Assert.True(builder.Find("|HF=(pump)|", "2", "PF"));

            // With a fourth argument the direction id is looked up within the named db: 8 exists
            // in IWB but not in PF.
            Assert.True(builder.Find("", "1", "IWB", "8"));
            Assert.False(builder.Find("", "1", "PF", "8"));
        }

        [Fact]
        public void BuildRefineDirections_ShowsOneCheckboxPerRefineAndTheIsland()
        {
            string html = Build();

            // Only direction 7's two refines are listed, so there are two checkboxes; direction
            // 8's refine is not shown.
            Assert.Equal(2, Regex.Matches(html, "type='checkbox'").Count);
            // In the shown text (~X) takes the round-bracket value in brown and [~X] takes the
            // square-bracket value in red, while the data island keeps the brackets and numbers
            // the entries 1 and 2.
            Assert.Contains("Remove <span style='color: brown'><b><i>pump</b></i></span>", html);
            Assert.Contains("Use <span style='color: red'><b><i>noise</b></i></span>", html);
            Assert.Contains("<xml id='CheckedID' ><XMLDATA><DATA id='1' text='Remove (pump)' url='r1.htm' /> " +
                "<DATA id='2' text='Use [noise]' url='r2.htm' /> </XMLDATA></xml>", html);
            Assert.Contains(" name='SubmitChecked'", html);
        }

        [Fact]
        public void Submit_RaisesBeforeEachCheckedThenAfterThroughTheBuilder()
        {
            string html = Build();
            frmRefine form = Application.OpenForms.OfType<frmRefine>().Single();
            List<string> seen = new List<string>();
            builder.BeforeSubmited += (s, e) => seen.Add("before");
            builder.Submited += (s, e) => seen.Add(e.Text + "|" + e.Url + "|" + e.Type + "|" + e.TypeEx);
            builder.AfterSubmited += (s, e) => seen.Add("after");

            string island = Regex.Match(html, "<xml id='CheckedID' >(.*)</xml>").Groups[1].Value;
            // SubmitChecked is not public, so it is reached by reflection and given the island and
            // the list of checked ids.
            typeof(HtmlEventHandler).GetMethod("SubmitChecked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.docHandler, new object[] { island, new List<string> { "2" } });

            // Only entry 2 is checked, so a single Submited carries its text and url, with Type
            // "direction" and TypeEx "refine", between one before and one after.
            Assert.Equal(new[] { "before", "Use [noise]|r2.htm|direction|refine", "after" }, seen);
        }

        [Fact]
        public void Submit_KeepsAnApostropheOfTheDirection()
        {
            // Double-quoted attributes let the name hold an apostrophe, which has to survive into
            // the island and the submitted text.
            string html = Build("<isqfield name=\"Eliminate [noise] of (pump's valve)\" id=\"1\" refid=\"7\" />");
            frmRefine form = Application.OpenForms.OfType<frmRefine>().Single();
            List<string> seen = new List<string>();
            builder.Submited += (s, e) => seen.Add(e.Text);

            string island = Regex.Match(html, "<xml id='CheckedID' >(.*)</xml>").Groups[1].Value;
            typeof(HtmlEventHandler).GetMethod("SubmitChecked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.docHandler, new object[] { island, new List<string> { "1" } });

            Assert.Equal(new[] { "Remove (pump's valve)" }, seen);
        }

        private string Build(string dirXml = DirXml)
        {
            // Find with id 7 in IWB has to succeed before the page is built.
            Assert.True(builder.Find("", "1", "IWB", "7"));
            builder.BuildRefineDirections("Eliminate", dirXml, "7", "7");
            frmRefine form = Application.OpenForms.OfType<frmRefine>().Single();
            return form.Controls.OfType<Editor>().Single().DocumentText;
        }
    }
}
