/*
 * Drives the IdeaList form without a user. Its private controls are read by reflection, and its
 * private click handlers are called directly with a null sender. Events raised by the list are
 * logged as text, so their order and their Target values are checked together. Edits made in the
 * form's controls are expected to change the Idea objects and the list rows at once. Save and Open
 * must give back every field of every idea.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.IdObjects;
using Id.TRIZ.Ideas;
using Xunit;

namespace Id.Tests
{
    public class IdeaListTests
    {
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Handlers receive a null sender and EventArgs.Empty, so they must not depend on either.
        /// Only non-public instance methods are found.
        /// </summary>
        private static void Call(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Submit_ToDocument_RaisesStarted_EachCheckedIdeaInOrder_Finished()
        {
            IdeaList list = new IdeaList(Point.Empty);
            List<string> log = new List<string>();
            list.SubmitIdeaStarted += (s, e) => log.Add("started " + e.Target);
            list.SubmitedIdea += (s, e) => log.Add(e.Idea.Title + " " + e.Target);
            list.SubmitIdeaFinished += (s, e) => log.Add("finished " + e.Target);
            list.IdeaFormClosed += (s, e) => log.Add("closed");
            // The form is only reachable after ShowForm has created it.
            list.ShowForm(null);
            Form form = Get<Form>(list, "form");
            ListView lv = Get<ListView>(form, "lvIdeas");

            // Three calls are expected to add ideas titled Idea 1, Idea 2 and Idea 3, in that
            // order.
            Call(form, "tsbNew_Click");
            Call(form, "tsbNew_Click");
            Call(form, "tsbNew_Click");
            lv.Items[0].Checked = true;
            lv.Items[2].Checked = true;
            // Submitting to the editor must log the start, then only the checked ideas (1 and 3)
            // in list order, then the end, all with Target Editor.
            Call(form, "tsmiSubmitEditor_Click");

            Assert.Equal(new[] { "started Editor", "Idea 1 Editor", "Idea 3 Editor", "finished Editor" }, log);
            Assert.True(list.IdeasDirty);

            // Without check boxes the chosen idea is the one submitted.
            log.Clear();
            // Items 0 and 2 are still checked from before, yet with check boxes turned off only
            // the selected Idea 2 may be submitted.
            list.UpdateForm(true, true, false);
            lv.Items[1].Selected = true;
            Call(form, "tsmiSubmitHTML_Click");
            Assert.Equal(new[] { "started ReportHTML", "Idea 2 ReportHTML", "finished ReportHTML" }, log);

            // Closing the form must raise IdeaFormClosed after everything else.
            form.Close();
            Assert.Equal("closed", log[log.Count - 1]);
        }

        [Fact]
        public void ShowForm_WithId_ChoosesIdea_EditsAndDeleteChangeTheList()
        {
            IdeaList list = new IdeaList(Point.Empty);
            IdObj.Idea first = new IdObj.Idea { Num = 1, Title = "First" };
            IdObj.Idea second = new IdObj.Idea { Num = 2, Title = "Second" };
            list.Ideas = new List<IdObj.Idea> { first, second };
            // Opening with the second idea's Id must select that idea, so its title fills the
            // title box.
            list.ShowForm(second.Id, null);
            Form form = Get<Form>(list, "form");
            ListView lv = Get<ListView>(form, "lvIdeas");

            Assert.Equal("Second", Get<TextBox>(form, "txtTitle").Text);
            Get<TextBox>(form, "txtTitle").Text = "Renamed";
            // Setting the index from the enum value relies on the combo items being in the same
            // order as IdeaRate.
            Get<ComboBox>(form, "cboRate").SelectedIndex = (int)IdObj.Idea.IdeaRate.High;
            Get<RichTextBox>(form, "rtbText").Text = "Make it lighter";

            // Editing the boxes is expected to write straight into the Idea object and its list
            // row, with no separate apply step. Subitem 1 shows the title and subitem 2 the rate
            // name.
            Assert.Equal("Renamed", second.Title);
            Assert.Equal("Renamed", lv.Items[1].SubItems[1].Text);
            Assert.Equal("High", lv.Items[1].SubItems[2].Text);
            Assert.Equal((int)IdObj.Idea.IdeaRate.High, second.Rate);
            Assert.Contains("Make it lighter", second.Rtf);
            Assert.True(list.IdeasDirty);

            // Delete removes the selected idea, the second, from both the idea list and the
            // ListView.
            Call(form, "tsbDelete_Click");
            Assert.Equal(new[] { first }, list.GetIdeaList());
            Assert.Single(lv.Items);
            form.Close();
        }

        [Fact]
        public void SaveThenOpen_GivesTheSameIdeas()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            IdeaList list = new IdeaList(Point.Empty);
            list.Ideas = new List<IdObj.Idea>
            {
                new IdObj.Idea { Num = 1, Title = "Split it", Rate = 2, Checked = true, Rtf = @"{\rtf1 Split it into <parts> & pieces\par}" },
                new IdObj.Idea { Num = 2, Title = "Nest it", Rate = 3 }
            };
            list.Save(path);

            IdeaList opened = new IdeaList(Point.Empty);
            opened.Open(path);
            // The file is removed before the checks, so a failing check does not leave it behind.
            File.Delete(path);

            Assert.Equal(2, opened.Ideas.Count);
            for (int i = 0; i < 2; i++)
            {
                IdObj.Idea a = list.Ideas[i];
                IdObj.Idea b = opened.Ideas[i];
                // Id and Created are never set here, so they must be stored and read back, not
                // made anew when the file is opened.
                Assert.Equal(new object[] { a.Id, a.Num, a.Title, a.Rate, a.Checked, a.Created, a.Rtf },
                    new object[] { b.Id, b.Num, b.Title, b.Rate, b.Checked, b.Created, b.Rtf });
            }
        }
    }
}
