/*
 * Edits an IdeaList: the upper list view shows one row per idea, with each row's Tag holding its
 * idea, and the lower panel edits the selected idea. UpdateView rebuilds all rows from list.Ideas
 * and the list's options, then reselects the previously selected idea by id, and ShowIdea copies
 * an idea into the editor. The loading flag is raised while either of them writes into controls.
 * Otherwise the change handlers, which write edits back to the selected idea and set
 * list.IdeasDirty, would treat those writes as user edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Id.Core.HelpContext;
using Id.Core.IdObjects;

namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// The idea list window: the ideas (number, title, rate, created) above, the chosen idea's
    /// title, rate and text below. Ideas are added, edited, deleted, checked, opened from and
    /// saved to a file, and submitted to the document or a report.
    /// </summary>
    public partial class IdeaListForm : FormHelpContextEx
    {
        /// <summary>
        /// The list whose ideas, options and dirty flag this form reads and writes; it is set only
        /// in the constructor.
        /// </summary>
        private IdeaList list;
        // Set while the view is being filled, so that filling is not taken for an edit.
        private bool loading;

        internal IdeaListForm(IdeaList list)
        {
            InitializeComponent();
            this.list = list;

            // Rate items are added in enum value order, so a combo index serves as an idea's Rate
            // value and back; this holds only while the enum's values run 0, 1, 2 without gaps.
            foreach (IdObj.Idea.IdeaRate rate in Enum.GetValues(typeof(IdObj.Idea.IdeaRate)))
            {
                cboRate.Items.Add(new IdObj.Rate(rate).Title);
            }
            UpdateView();
        }

        #region Properties
        private IdObj.Idea SelectedIdea
        {
            get
            {
                // MultiSelect is off, so at most one row is selected; with no selection this gives
                // null.
                return lvIdeas.SelectedItems.Count > 0 ? (IdObj.Idea)lvIdeas.SelectedItems[0].Tag : null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the list from the ideas and shows the columns and buttons the options ask for.
        /// </summary>
        internal void UpdateView()
        {
            // The selected idea is remembered by Id, because clearing and refilling the rows below
            // creates new items.
            string id = SelectedIdea != null ? SelectedIdea.Id : null;

            loading = true;
            tsbOpen.Visible = list.ShowOpenSave;
            tsbSave.Visible = list.ShowOpenSave;
            tsbAutoCopy.Checked = list.IdeaListAutoCopy;
            lblRate.Visible = list.ShowRate;
            cboRate.Visible = list.ShowRate;
            lvIdeas.CheckBoxes = list.ShowCheck;

            lvIdeas.BeginUpdate();
            lvIdeas.Items.Clear();
            lvIdeas.Columns.Clear();
            // Columns are rebuilt on every call so that switching ShowRate or ShowCreated adds or
            // drops the Rate and Created columns; FillItem writes its values in the same order.
            lvIdeas.Columns.Add("#", 40);
            lvIdeas.Columns.Add("Title", 220);
            if (list.ShowRate)
            {
                lvIdeas.Columns.Add("Rate", 70);
            }
            if (list.ShowCreated)
            {
                lvIdeas.Columns.Add("Created", 120);
            }
            foreach (IdObj.Idea idea in list.Ideas)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = idea;
                FillItem(item);
                item.Checked = idea.Checked;
                lvIdeas.Items.Add(item);
            }
            lvIdeas.EndUpdate();
            loading = false;

            // A null id, or one no longer present as after a delete, leaves nothing selected and
            // empties the editor.
            SelectIdea(id);
        }

        /// <summary>
        /// Chooses the idea of that id; an id not in the list chooses nothing.
        /// </summary>
        internal void SelectIdea(string id)
        {
            foreach (ListViewItem item in lvIdeas.Items)
            {
                if (((IdObj.Idea)item.Tag).Id == id)
                {
                    // Selecting the row raises SelectedIndexChanged, which loads the idea into the
                    // editor.
                    item.Selected = true;
                    item.EnsureVisible();
                    return;
                }
            }
            lvIdeas.SelectedItems.Clear();
            ShowIdea(null);
        }

        /// <summary>
        /// Writes the idea's number, title, rate and creation time into its row, the last two as
        /// the options ask for.
        /// </summary>
        private void FillItem(ListViewItem item)
        {
            IdObj.Idea idea = (IdObj.Idea)item.Tag;
            List<string> values = new List<string>();

            values.Add(idea.Num.ToString());
            values.Add(idea.Title);
            if (list.ShowRate)
            {
                values.Add(new IdObj.Rate((IdObj.Idea.IdeaRate)idea.Rate).Title);
            }
            if (list.ShowCreated)
            {
                values.Add(string.Format("{0:g}", idea.Created));
            }
            // The first sub-item is the row's own text, so a new row needs extra sub-items before
            // the loop can set columns by index; with Rate and Created shown, for example, four
            // values mean three sub-items are added.
            while (item.SubItems.Count < values.Count)
            {
                item.SubItems.Add(string.Empty);
            }
            for (int i = 0; i < values.Count; i++)
            {
                item.SubItems[i].Text = values[i];
            }
        }

        /// <summary>
        /// Puts the idea into the editor below the list; no idea empties and locks the editor.
        /// </summary>
        private void ShowIdea(IdObj.Idea idea)
        {
            loading = true;
            panelIdea.Enabled = idea != null;
            txtTitle.Text = idea != null ? idea.Title : string.Empty;
            // An index of -1 clears the combo; otherwise the idea's Rate is used as the index into
            // the rate items.
            cboRate.SelectedIndex = idea != null ? idea.Rate : -1;
            if (idea != null && idea.Rtf.Length > 0)
            {
                rtbText.Rtf = idea.Rtf;
            }
            else
            {
                rtbText.Clear();
            }
            loading = false;
        }

        /// <summary>
        /// Writes the edited idea's row again and marks the list as changed.
        /// </summary>
        private void IdeaEdited()
        {
            list.IdeasDirty = true;
            // Callers check SelectedIdea first, because this reads the first selected row.
            FillItem(lvIdeas.SelectedItems[0]);
        }

        private void Submit(string target)
        {
            List<IdObj.Idea> submited = new List<IdObj.Idea>();

            foreach (ListViewItem item in lvIdeas.Items)
            {
                // With check boxes shown, the checked ideas are submitted; otherwise the single
                // selected one is. Ideas go in list order, and when nothing qualifies an empty
                // list is passed.
                if (list.ShowCheck ? item.Checked : item.Selected)
                {
                    submited.Add((IdObj.Idea)item.Tag);
                }
            }
            list.Submit(target, submited);
        }
        #endregion

        #region Handlers
        private void tsbNew_Click(object sender, EventArgs e)
        {
            IdObj.Idea idea = new IdObj.Idea();
            // New numbers continue from the highest existing one, not from the count: numbers 1, 4
            // and 2 give 5 and the title "Idea 5", and an empty list gives 1.
            int lastNum = 0;

            foreach (IdObj.Idea existing in list.Ideas)
            {
                lastNum = Math.Max(lastNum, existing.Num);
            }
            idea.Num = lastNum + 1;
            idea.Title = "Idea " + idea.Num;
            list.Ideas.Add(idea);
            list.IdeasDirty = true;
            UpdateView();
            // UpdateView restores the previous selection, so the new idea has to be selected
            // afterwards.
            SelectIdea(idea.Id);
            txtTitle.Focus();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (SelectedIdea == null)
                return;

            list.Ideas.Remove(SelectedIdea);
            list.IdeasDirty = true;
            UpdateView();
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                list.Open(dlgOpen.FileName);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                list.Save(dlgSave.FileName);
            }
        }

        private void tsmiSubmitEditor_Click(object sender, EventArgs e)
        {
            Submit(SubmitedIdeasTarget.Editor);
        }

        private void tsmiSubmitRTF_Click(object sender, EventArgs e)
        {
            Submit(SubmitedIdeasTarget.ReportRTF);
        }

        private void tsmiSubmitHTML_Click(object sender, EventArgs e)
        {
            Submit(SubmitedIdeasTarget.ReportHTML);
        }

        private void tsbAutoCopy_CheckedChanged(object sender, EventArgs e)
        {
            list.IdeaListAutoCopy = tsbAutoCopy.Checked;
        }

        private void lvIdeas_SelectedIndexChanged(object sender, EventArgs e)
        {
            IdObj.Idea idea = SelectedIdea;

            ShowIdea(idea);
            if (idea != null && list.IdeaListAutoCopy)
            {
                // Both RTF and plain text go on the clipboard so that targets without RTF still
                // get the text; passing true keeps the data there after the application exits.
                DataObject data = new DataObject();
                data.SetData(DataFormats.Rtf, rtbText.Rtf);
                data.SetData(DataFormats.Text, rtbText.Text);
                Clipboard.SetDataObject(data, true);
            }
        }

        private void lvIdeas_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // UpdateView sets each row's Checked while filling; without this check, filling would
            // mark the list as changed.
            if (loading)
                return;

            ((IdObj.Idea)e.Item.Tag).Checked = e.Item.Checked;
            list.IdeasDirty = true;
        }

        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            if (loading || SelectedIdea == null)
                return;

            SelectedIdea.Title = txtTitle.Text;
            IdeaEdited();
        }

        private void cboRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading || SelectedIdea == null)
                return;

            SelectedIdea.Rate = cboRate.SelectedIndex;
            IdeaEdited();
        }

        private void rtbText_TextChanged(object sender, EventArgs e)
        {
            if (loading || SelectedIdea == null)
                return;

            // The whole RTF is stored again on every text change.
            SelectedIdea.Rtf = rtbText.Rtf;
            IdeaEdited();
        }
        #endregion
    }
}
