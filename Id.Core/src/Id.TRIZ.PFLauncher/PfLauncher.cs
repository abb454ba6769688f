using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Id.Core.HelpContext;
using Id.Core.IdObjects;

namespace Id.TRIZ.PFLauncher
{
    /// <summary>
    /// Keeps the problem-formulation diagrams of a project and their windows. A diagram is an XML
    /// document of elements and links (the format of the .prb files, marked by the comment
    /// "Problem Formulator"); its window edits it and formulates directions from it with the
    /// templates of DirectionsFile, which are passed on to the host through the submit events.
    /// </summary>
    public class PfLauncher
    {
        #region Fields

        /// <summary>The content of a new diagram: no elements, no links.</summary>
        internal const string EmptyContent = "<?xml version=\"1.0\" encoding=\"utf-8\"?><!--Problem Formulator--><diagram />";

        private IdObj.PfCollection pfs = new IdObj.PfCollection();
        private Dictionary<string, frmPf> forms = new Dictionary<string, frmPf>();
        private string lastActiveId = string.Empty;

        #endregion

        #region Events

        public event PfLauncherHandler PfDirectionsBeforeSubmited;
        public event PfLauncherHandler PfDirectionsSubmited;
        public event PfLauncherHandler PfDirectionsAfterSubmited;
        public event HelpContextHandler HelpContextRequested;

        #endregion

        #region Properties

        /// <summary>
        /// The directions file of the current template; a relative name is taken from PathHelp.
        /// </summary>
        public string DirectionsFile { get; set; }

        /// <summary>The folder of the launcher's files (the program's Shell folder).</summary>
        public string PathHelp { get; set; }

        /// <summary>
        /// Localised texts, resx-like: &lt;root&gt;&lt;data name="control or key"&gt;&lt;value&gt;text
        /// &lt;/value&gt;&lt;/data&gt;&lt;/root&gt;. A name is a control of the diagram window or
        /// "dirTitle", the format of GetDirectionTitle.
        /// </summary>
        public string Language { get; set; }

        /// <summary>Offers the "comprises" link beside "causes" in the diagram window.</summary>
        public bool ShowCompriseLink { get; set; }

        #endregion

        #region Diagrams

        public void Add(string id, string title)
        {
            Add(id, title, EmptyContent);
        }

        public void Add(string id, string title, string xml)
        {
            pfs.Add(new IdObj.Pf(id, title, xml, string.Empty));
        }

        public void Remove(string id)
        {
            IdObj.Pf pf = FindPf(id);
            if (pf != null)
            {
                CloseForm(pf.Id);
                pfs.Remove(pf);
            }
        }

        public void Rename(string id, string name)
        {
            IdObj.Pf pf = FindPf(id);
            if (pf != null)
            {
                pf.Title = name;
                if (forms.ContainsKey(pf.Id))
                {
                    forms[pf.Id].Text = name;
                }
            }
        }

        /// <summary>
        /// Forgets every diagram and closes their windows.
        /// </summary>
        public void Clear()
        {
            Close();
            pfs.Clear();
            lastActiveId = string.Empty;
        }

        /// <summary>
        /// Closes every diagram window; the diagrams stay.
        /// </summary>
        public void Close()
        {
            foreach (string id in new List<string>(forms.Keys))
            {
                CloseForm(id);
            }
        }

        public bool ContainsId(string id)
        {
            return FindPf(id) != null;
        }

        public IdObj.PfCollection GetPfCollection()
        {
            return pfs;
        }

        public string GetPfContent(string id)
        {
            IdObj.Pf pf = FindPf(id);
            return pf != null ? pf.XmlContent : string.Empty;
        }

        public string GetPfName(string id)
        {
            IdObj.Pf pf = FindPf(id);
            return pf != null ? pf.Title : string.Empty;
        }

        public void SetContent(string xml, string id)
        {
            IdObj.Pf pf = FindPf(id);
            if (pf != null)
            {
                pf.XmlContent = xml;
                if (forms.ContainsKey(pf.Id))
                {
                    forms[pf.Id].LoadContent();
                }
            }
        }

        /// <summary>
        /// Adds the text as a new useful function to the diagram; false when the diagram is unknown.
        /// </summary>
        public bool CreateFunction(string id, string text)
        {
            frmPf f = (frmPf)GetActiveForm(id);
            if (f == null)
            {
                return false;
            }
            f.AddElement(text, "useful");
            return true;
        }

        /// <summary>
        /// The title the host inserts above submitted directions.
        /// </summary>
        public string GetDirectionTitle(string id)
        {
            return string.Format(GetText("dirTitle", "Directions formulated from \"{0}\""), GetPfName(id));
        }

        #endregion

        #region Windows

        /// <summary>
        /// Opens the diagram's window; id may also be a link that holds the diagram's id.
        /// </summary>
        public void Show(string id)
        {
            frmPf f = (frmPf)GetActiveForm(id);
            if (f != null)
            {
                lastActiveId = f.Pf.Id;
                f.Show();
                f.Activate();
            }
        }

        /// <summary>
        /// The window of a known diagram, made (not shown) when it has none; null for an unknown id.
        /// </summary>
        public Form GetActiveForm(string id)
        {
            IdObj.Pf pf = FindPf(id);
            if (pf == null)
            {
                return null;
            }
            if (!forms.ContainsKey(pf.Id))
            {
                frmPf f = new frmPf(this, pf);
                f.Activated += new EventHandler(form_Activated);
                f.FormClosed += new FormClosedEventHandler(form_FormClosed);
                f.HelpContextRequested += new HelpContextHandler(form_HelpContextRequested);
                forms.Add(pf.Id, f);
            }
            return forms[pf.Id];
        }

        public bool IsPfVisible()
        {
            foreach (frmPf f in forms.Values)
            {
                if (f.Visible)
                {
                    return true;
                }
            }
            return false;
        }

        public string GetLastActiveId()
        {
            return lastActiveId;
        }

        /// <summary>
        /// The host has inserted the directions: the window's checks are cleared.
        /// </summary>
        public void SubmitCompleted(string id)
        {
            if (forms.ContainsKey(id))
            {
                forms[id].ClearChecks();
            }
        }

        #endregion

        #region Internal

        /// <summary>
        /// The path of the directions file, a relative name taken from PathHelp.
        /// </summary>
        internal string GetDirectionsPath()
        {
            return Path.Combine(PathHelp ?? string.Empty, DirectionsFile ?? string.Empty);
        }

        /// <summary>
        /// The localised text of a key from Language, or the default.
        /// </summary>
        internal string GetText(string key, string defaultText)
        {
            if (string.IsNullOrEmpty(Language))
            {
                return defaultText;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Language);
            XmlNode node = doc.SelectSingleNode("/root/data[@name='" + key + "']/value");
            return node != null ? node.InnerText : defaultText;
        }

        /// <summary>
        /// Raises Before, one Submited per direction, and After, with this launcher as sender.
        /// </summary>
        internal void Submit(string id, List<PfLauncherEventArgs> directions)
        {
            lastActiveId = id;
            if (PfDirectionsBeforeSubmited != null)
            {
                PfDirectionsBeforeSubmited(this, new PfLauncherEventArgs(id, DateTime.Now.ToString("g")));
            }
            foreach (PfLauncherEventArgs e in directions)
            {
                if (PfDirectionsSubmited != null)
                {
                    PfDirectionsSubmited(this, e);
                }
            }
            if (PfDirectionsAfterSubmited != null)
            {
                PfDirectionsAfterSubmited(this, new PfLauncherEventArgs(id, string.Empty));
            }
        }

        /// <summary>
        /// The diagram with this id, or the one whose id the text holds (a link to a diagram).
        /// </summary>
        private IdObj.Pf FindPf(string id)
        {
            foreach (IdObj.Pf pf in pfs)
            {
                if (pf.Id == id || (pf.Id.Length > 0 && id.Contains(pf.Id)))
                {
                    return pf;
                }
            }
            return null;
        }

        private void CloseForm(string id)
        {
            if (forms.ContainsKey(id))
            {
                frmPf f = forms[id];
                forms.Remove(id);
                f.Close();
                f.Dispose();
            }
        }

        #endregion

        #region Form handlers

        private void form_Activated(object sender, EventArgs e)
        {
            lastActiveId = ((frmPf)sender).Pf.Id;
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            forms.Remove(((frmPf)sender).Pf.Id);
        }

        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, e);
            }
        }

        #endregion
    }
}
