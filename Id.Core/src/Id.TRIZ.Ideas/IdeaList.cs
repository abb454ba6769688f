using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Id.Core.HelpContext;
using Id.Core.IdObjects;

namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// The project's ideas and the window that lists, edits and submits them. The window is
    /// made on ShowForm and remembers its place and size when it closes.
    /// </summary>
    public class IdeaList
    {
        #region Fields
        public event SubmitedIdeaHandler SubmitedIdea;
        public event SubmitIdeaStartedHandler SubmitIdeaStarted;
        public event SubmitIdeaFinishedHandler SubmitIdeaFinished;
        public event EventHandler IdeaFormClosed;
        public event HelpContextHandler HelpContextRequested;

        private List<IdObj.Idea> ideas = new List<IdObj.Idea>();
        private IdeaListForm form;
        private Point formLocation;
        private Size formSize;
        private bool showCreated = true;
        private bool showRate = true;
        private bool showCheck = true;
        #endregion

        #region Constructor
        public IdeaList(Point location)
        {
            this.formLocation = location;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The ideas, in the order they are listed and submitted.
        /// </summary>
        public List<IdObj.Idea> Ideas
        {
            get { return ideas; }
            set
            {
                ideas = value;
                UpdateView();
            }
        }

        public bool IdeasDirty { get; set; }

        /// <summary>
        /// When set, the idea chosen in the list is copied to the clipboard, ready to be pasted.
        /// </summary>
        public bool IdeaListAutoCopy { get; set; }

        /// <summary>
        /// Whether the host checks spelling; kept for the host, the idea editor (a plain
        /// RichTextBox) has no spell checker of its own.
        /// </summary>
        public bool Spelling { get; set; }

        /// <summary>
        /// Shows the buttons that open and save an idea list file.
        /// </summary>
        public bool ShowOpenSave { get; set; }

        public bool ShowCreated
        {
            get { return showCreated; }
            set { showCreated = value; }
        }

        public bool ShowRate
        {
            get { return showRate; }
            set { showRate = value; }
        }

        /// <summary>
        /// Shows a check box per idea; the checked ideas are the ones submitted. Without it the
        /// selected idea is submitted.
        /// </summary>
        public bool ShowCheck
        {
            get { return showCheck; }
            set { showCheck = value; }
        }

        public Point FormLocation
        {
            get { return formLocation; }
            set { formLocation = value; }
        }

        public Size FormSize
        {
            get { return formSize; }
            set { formSize = value; }
        }
        #endregion

        #region Methods
        public List<IdObj.Idea> GetIdeaList()
        {
            return ideas;
        }

        /// <summary>
        /// Shows the window at the remembered place and size, or brings it forward when it is open.
        /// </summary>
        public void ShowForm(IWin32Window owner)
        {
            if (form != null && !form.IsDisposed)
            {
                form.UpdateView();
                form.Activate();
                return;
            }

            form = new IdeaListForm(this);
            form.Location = formLocation;
            if (!formSize.IsEmpty)
            {
                form.Size = formSize;
            }
            form.HelpContextRequested += new HelpContextHandler(form_HelpContextRequested);
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.Show(owner);
        }

        /// <summary>
        /// Shows the window with the idea of that id chosen, as when its field in the document is
        /// opened.
        /// </summary>
        public void ShowForm(string id, IWin32Window owner)
        {
            ShowForm(owner);
            form.SelectIdea(id);
        }

        public void UpdateForm(bool created, bool rate, bool check)
        {
            showCreated = created;
            showRate = rate;
            showCheck = check;
            UpdateView();
        }

        /// <summary>
        /// Writes the ideas, with their text, to an idea list file.
        /// </summary>
        public void Save(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<IdObj.Idea>), new XmlRootAttribute("ideas"));

            using (StreamWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, ideas);
            }
        }

        /// <summary>
        /// Replaces the ideas by those of an idea list file.
        /// </summary>
        public void Open(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<IdObj.Idea>), new XmlRootAttribute("ideas"));

            using (StreamReader reader = new StreamReader(fileName))
            {
                Ideas = (List<IdObj.Idea>)serializer.Deserialize(reader);
            }
            IdeasDirty = true;
        }

        /// <summary>
        /// Hands the ideas to the host one by one, between a start and a finish of the target.
        /// </summary>
        internal void Submit(string target, List<IdObj.Idea> submited)
        {
            if (submited.Count == 0)
                return;

            if (SubmitIdeaStarted != null)
            {
                SubmitIdeaStarted(this, new SubmitedIdeasTarget(target));
            }
            foreach (IdObj.Idea idea in submited)
            {
                if (SubmitedIdea != null)
                {
                    SubmitedIdea(this, new SubmitedIdeaEventArgs(idea, target));
                }
            }
            if (SubmitIdeaFinished != null)
            {
                SubmitIdeaFinished(this, new SubmitedIdeasTarget(target));
            }
        }

        private void UpdateView()
        {
            if (form != null && !form.IsDisposed)
            {
                form.UpdateView();
            }
        }
        #endregion

        #region Handlers
        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, e);
            }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            formLocation = form.Location;
            formSize = form.Size;
            if (IdeaFormClosed != null)
            {
                IdeaFormClosed(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
