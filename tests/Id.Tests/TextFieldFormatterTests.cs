/*
 * Checks how TextFieldFormatter fills an RTF template chosen by type and writes the result into a
 * text control. It wraps the inserted text in a field whose Name holds an XML description, then
 * raises TextFieldFormatterCreated with what it made. Each test builds a fresh control and
 * formatter over the same small templates, in which bracketed placeholders such as [Diagram] or
 * [Title] mark where values go. The helpers read a field's XML back, require exactly one field,
 * and check a phrase's colour and italics. The last test copies the control's RTF into another
 * editor from the event and checks the field survives an RTF save and load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Id.Core.IdObjects;
using Id.Core.TextFieldFormaterHandler;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class TextFieldFormatterTests
    {
        #region Helpers

        /// <summary>
        /// Minimal RTF with one font at 10 pt, as fs counts half points; each newline becomes a
        /// paragraph mark.
        /// </summary>
        private static string Rtf(string text)
        {
            return @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\f0\fs20 " + text.Replace("\n", @"\par ") + "}";
        }

        /// <summary>
        /// Templates by type; the empty ones insert the text alone, the others show how
        /// placeholders are replaced or dropped.
        /// </summary>
        private static Dictionary<string, string> Templates()
        {
            return new Dictionary<string, string>
            {
                { "isq", Rtf("") },
                { "diagram", Rtf("Diagram:\n[Diagram]\nend") },
                { "direction", Rtf("") },
                { "refine", Rtf("") },
                { "dirtitle", Rtf("[Title] at [Time]") },
                { "idea", Rtf("<~>\nCreated [Date]\n[Title]\nRate [Rate]\n[Text]") },
                { "empty", Rtf("") },
            };
        }

        private static XmlElement NameXml(TextField field)
        {
            XmlDocument doc = new XmlDocument();
            // The Name must be one well-formed XML element; unescaped markup in it makes LoadXml
            // throw.
            doc.LoadXml(field.Name);
            return doc.DocumentElement;
        }

        /// <summary>
        /// TextFields is enumerated into a list, and the test fails unless there is exactly one
        /// field.
        /// </summary>
        private static TextField OnlyField(TextControl tx)
        {
            List<TextField> fields = new List<TextField>();
            foreach (TextField f in tx.TextFields)
            {
                fields.Add(f);
            }
            Assert.Single(fields);
            return fields[0];
        }

        private static void AssertColored(TextControl tx, string part, Color color)
        {
            // Selects the phrase's first occurrence; the formatter must give it the expected
            // colour and italics together.
            tx.Select(tx.Text.IndexOf(part), part.Length);
            Assert.Equal(color.ToArgb(), tx.Selection.ForeColor.ToArgb());
            Assert.True(tx.Selection.Italic);
        }

        #endregion

        [Fact]
        public void Topic_InsertsFieldWithTopicXml_AndEventCarriesIt()
        {
            TextControl tx = new TextControl();
            TextFieldFormatter formatter = new TextFieldFormatter(tx, Templates());
            TextFieldFormatterEventArgs args = null;
            formatter.TextFieldFormatterCreated += (s, e) => args = e;
            // The text holds < and &, so the XML in the Name must escape them while the document
            // text stays as given.
            formatter.InsertFormattedText("Problem <A & B>", "help/topic.htm", "topic");

            TextField field = OnlyField(tx);
            Assert.Equal("Problem <A & B>", tx.Text);
            XmlElement xml = NameXml(field);
            Assert.Equal("Problem <A & B>", xml.GetAttribute("name"));
            // Topic ids get the ISQ- prefix.
            Assert.StartsWith("ISQ-", xml.GetAttribute("id"));
            Assert.Equal("help/topic.htm", xml.GetAttribute("url"));
            Assert.Equal("topic", xml.GetAttribute("type"));
            Assert.Equal("topic", args.Type);
            Assert.Equal(field.Name, args.Field.Name);
            // A topic field is not reported as selected.
            Assert.False(args.Selected);
        }

        [Fact]
        public void Diagram_ReplacesPlaceholderWithLockedField_SelectedInEvent()
        {
            TextControl tx = new TextControl();
            TextFieldFormatter formatter = new TextFieldFormatter(tx, Templates());
            TextFieldFormatterEventArgs args = null;
            formatter.TextFieldFormatterCreated += (s, e) => args = e;
            formatter.InsertFormattedText("Weight vs strength", "dgr.xml", "diagram");

            // The text replaces [Diagram] in the template, and the lines around it remain.
            Assert.Equal("Diagram:\nWeight vs strength\nend", tx.Text);
            TextField field = OnlyField(tx);
            // Start counts from one: "Diagram:" and its break are 9 characters, so the field
            // begins at 10.
            Assert.Equal(10, field.Start);
            Assert.Equal("Weight vs strength", field.Text);
            // It can be deleted as a whole but not edited inside.
            Assert.True(field.Deleteable);
            Assert.False(field.Editable);
            Assert.StartsWith("DGR-", NameXml(field).GetAttribute("id"));
            Assert.Equal("diagram", NameXml(field).GetAttribute("type"));
            // Diagram events are reported as selected.
            Assert.True(args.Selected);
            Assert.False(args.Field.Editable);
        }

        [Fact]
        public void Direction_WritesRefXml_AndColorsBracketsWithoutDelimiters()
        {
            TextControl tx = new TextControl();
            TextFieldFormatter formatter = new TextFieldFormatter(tx, Templates());
            TextFieldFormatterEventArgs args = null;
            formatter.TextFieldFormatterCreated += (s, e) => args = e;
            // Target gives the field this id instead of a generated one.
            formatter.Target = "DIR-7";
            // The five trailing arguments go to refid, nodelist, formulatetype, dgrid and aitext
            // in that order.
            formatter.InsertFormattedText("Make {light} but [strong] (now)", "dir.htm", "direction", "ref1", "n1;n2", "2", "DGR-1", "<p>'ai'</p>");

            // Braces, brackets and parentheses are dropped from the text; the words they held are
            // coloured green, red and brown, in italics.
            Assert.Equal("Make light but strong now", tx.Text);
            AssertColored(tx, "light", Color.Green);
            AssertColored(tx, "strong", Color.Red);
            AssertColored(tx, "now", Color.Brown);
            TextField field = OnlyField(tx);
            XmlElement xml = NameXml(field);
            // The name attribute keeps the delimiters as given.
            Assert.Equal("Make {light} but [strong] (now)", xml.GetAttribute("name"));
            Assert.Equal("DIR-7", xml.GetAttribute("id"));
            Assert.Equal("ref1", xml.GetAttribute("refid"));
            Assert.Equal("n1;n2", xml.GetAttribute("nodelist"));
            Assert.Equal("2", xml.GetAttribute("formulatetype"));
            Assert.Equal("DGR-1", xml.GetAttribute("dgrid"));
            Assert.Equal("<p>'ai'</p>", xml.GetAttribute("aitext"));
            Assert.Equal("direction", args.Type);
            Assert.Equal(field.Name, args.Field.Name);

            // TypeEx picks another template once.
            formatter.TypeEx = "refine";
            formatter.InsertFormattedText("Refined", "dir.htm", "direction");
            // The refine template's result replaced the earlier text, and nothing else is left in
            // the control.
            Assert.Equal("Refined", tx.Text);
            // TypeEx is emptied after one use, so the next insert goes back to the type's own
            // template.
            Assert.Equal("", formatter.TypeEx);
        }

        [Fact]
        public void DirTitleTextAndHyperlink_InsertFormattedTextWithoutField()
        {
            TextControl tx = new TextControl();
            TextFieldFormatter formatter = new TextFieldFormatter(tx, Templates());
            List<TextFieldFormatterEventArgs> events = new List<TextFieldFormatterEventArgs>();
            formatter.TextFieldFormatterCreated += (s, e) => events.Add(e);

            // For dirtitle the text is split at | into [Title] and [Time].
            formatter.InsertFormattedText("Directions|12:30", "dirtitle");
            Assert.Equal("Directions at 12:30", tx.Text);

            formatter.InsertFormattedText("Use {air}\r\nand [water]", "text");
            // The break between the two lines is dropped from the inserted text.
            Assert.Equal("Use airand water", tx.Text);
            AssertColored(tx, "air", Color.Green);
            AssertColored(tx, "water", Color.Red);

            formatter.InsertFormattedText("Open site", @"http:\\\\example.org/a", "hyperlink");
            Assert.Equal("Open site", tx.Text);
            HypertextLink link = (HypertextLink)OnlyField(tx);
            Assert.Equal("http://example.org/a", link.Target);
            tx.Select(1, 0);
            // The link text carries the formatting style named A.
            Assert.Equal("A", tx.Selection.FormattingStyle);

            Assert.Equal(new[] { "dirtitle", "text", "hyperlink" }, events.ConvertAll(e => e.Type).ToArray());
            // None of these three types puts a field in the event, not even the hyperlink.
            Assert.True(events.TrueForAll(e => e.Field == null));
        }

        [Fact]
        public void Hyperlink_TextAndUrlWithMarkupCharactersAndSpaces_KeptAsGiven()
        {
            TextControl tx = new TextControl();
            TextFieldFormatter formatter = new TextFieldFormatter(tx, Templates());
            // Markup characters in the text and a drive path with spaces and backslashes are kept
            // exactly as given.
            formatter.InsertFormattedText("Weight < 5 kg & \"light\"", @"C:\My Documents\notes.htm", "hyperlink");

            Assert.Equal("Weight < 5 kg & \"light\"", tx.Text);
            Assert.Equal(@"C:\My Documents\notes.htm", ((HypertextLink)OnlyField(tx)).Target);
        }

        [Fact]
        public void Idea_FillsTemplateAndHeaderField_EventCarriesIdea()
        {
            TextControl tx = new TextControl();
            TextFieldFormatter formatter = new TextFieldFormatter(tx, Templates());
            TextFieldFormatterEventArgs args = null;
            formatter.TextFieldFormatterCreated += (s, e) => args = e;
            // Rate is set from the High enum value, and the template shows its name.
            IdObj.Idea idea = new IdObj.Idea { Num = 3, Title = "Hollow frame", Rate = (int)IdObj.Idea.IdeaRate.High, Rtf = Rtf("Idea body") };

            formatter.InsertFormattedText(idea, "idea.htm", "idea", "Idea [#]: [Title]", true, false, false);

            // The header "Idea [#]: [Title]" becomes "Idea #3: Hollow frame" at the <~> line; with
            // these flags the Created and [Title] lines leave no text, [Rate] shows High and
            // [Text] the body's RTF.
            Assert.Equal("Idea #3: Hollow frame\nRate High\nIdea body", tx.Text.TrimEnd('\n'));
            XmlElement xml = NameXml(OnlyField(tx));
            // The field's id is the idea's own Id.
            Assert.Equal(idea.Id, xml.GetAttribute("id"));
            Assert.Equal("idea", xml.GetAttribute("type"));
            // Only the header text is inside the field.
            Assert.Equal("Idea #3: Hollow frame", OnlyField(tx).Text);
            // Idea events carry the idea object itself and no field.
            Assert.Same(idea, args.Idea);
            Assert.Null(args.Field);
        }

        [Fact]
        public void EventArgs_DiagramThroughIdeaConstructor_IsSelectedLikeStringConstructor()
        {
            IdObj.Idea idea = new IdObj.Idea { Title = "Light car" };
            // The diagram type given through the idea overload; Text comes from the idea's title.
            TextFieldFormatterEventArgs args = new TextFieldFormatterEventArgs(idea, "", null, "", "diagram", null);

            Assert.Equal("Light car", args.Text);
            Assert.True(args.Selected);
        }

        [Fact]
        public void FieldsCopiedIntoEditor_KeepRangeWhileEdited_AndSurviveRtfSaveLoad()
        {
            TextControl scratch = new TextControl();
            TextControl editor = new TextControl();
            editor.Text = "Intro\nOutro";
            TextFieldFormatter formatter = new TextFieldFormatter(scratch, Templates());
            // As the shell's handler does: the scratch control's RTF goes into the editor's selection.
            formatter.TextFieldFormatterCreated += (s, e) =>
            {
                string buff;
                scratch.Save(out buff, StringStreamType.RichTextFormat);
                editor.Selection.Load(buff, StringStreamType.RichTextFormat);
            };
            // Caret at 6, the start of Outro, so the block goes between the two lines.
            editor.Select(6, 0);
            formatter.InsertFormattedText("Light car", "d.xml", "diagram");
            editor.Select(0, 0);
            // Text typed before the field shifts it, and its Start must follow.
            editor.Selection.Text = "New ";

            string rtf;
            editor.Save(out rtf, StringStreamType.RichTextFormat);
            TextControl other = new TextControl();
            other.Load(rtf, StringStreamType.RichTextFormat);

            Assert.Equal("New Intro\nDiagram:\nLight car\nend\nOutro", other.Text);
            Assert.Equal(editor.Text, other.Text);
            // "New Intro" with its break is 10 characters and "Diagram:" with its break 9, so the
            // one-based Start is 20.
            Assert.Equal(20, OnlyField(editor).Start);
            TextField field = OnlyField(other);
            Assert.Equal("Light car", field.Text);
            Assert.Equal(20, field.Start);
            // The Name XML and the read-only flag survive the RTF round trip.
            Assert.Equal(OnlyField(editor).Name, field.Name);
            Assert.False(field.Editable);
        }
    }
}
