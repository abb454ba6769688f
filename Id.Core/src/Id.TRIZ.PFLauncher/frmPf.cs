/*
 * Edits one diagram held as XML and turns its elements into directions to submit. The constructor
 * loads pf.XmlContent into doc; every edit changes doc, then SaveContent writes the whole document
 * back to pf and RefreshLists rebuilds all three lists. List items pair the live XmlElement with
 * its display string, shown through DisplayMember "Value", so handlers act on doc directly through
 * Key. Formulating reads the launcher's directions file, fills templates from the chosen element
 * and its causes and results, and lists them in clbDirections; submitting hands the checked ones
 * to launcher.Submit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Id.Core.HelpContext;
using Id.Core.IdObjects;

namespace Id.TRIZ.PFLauncher
{
    /// <summary>
    /// The window of one diagram: its elements (useful or harmful functions) and the links between
    /// them, edited in place; every edit is written back to the diagram's XML content. From the
    /// chosen element it formulates the directions of the directions file and submits the checked
    /// ones through the launcher.
    /// </summary>
    public partial class frmPf : FormHelpContextEx
    {
        #region Fields

        /// <summary>
        /// Supplies the comprise-link switch, the Language XML, the directions path and Submit.
        /// </summary>
        private PfLauncher launcher;
        private IdObj.Pf pf;
        /// <summary>
        /// The only working copy of the diagram; list items hold references into it, so any reload
        /// must be followed by RefreshLists.
        /// </summary>
        private XmlDocument doc = new XmlDocument();

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: both combo boxes get a selection before content loads, and "causes" is
        /// added first so it is the default link type, the only type GetNeighbours follows.
        /// </summary>
        public frmPf(PfLauncher launcher, IdObj.Pf pf)
        {
            InitializeComponent();
            this.launcher = launcher;
            this.pf = pf;
            this.Text = pf.Title;
            cboType.SelectedIndex = 0;
            cboLinkType.Items.Add("causes");
            if (launcher.ShowCompriseLink)
            {
                cboLinkType.Items.Add("comprises");
            }
            cboLinkType.SelectedIndex = 0;
            ApplyLanguage();
            LoadContent();
        }

        #endregion

        #region Properties

        public IdObj.Pf Pf
        {
            get { return pf; }
        }

        #endregion

        #region Diagram

        /// <summary>
        /// Reads the diagram's XML content into the lists.
        /// </summary>
        internal void LoadContent()
        {
            // Throws if XmlContent is empty or malformed; every path below expects the root
            // element to be "diagram".
            doc.LoadXml(pf.XmlContent);
            RefreshLists();
        }

        /// <summary>
        /// Adds an element with the next free id.
        /// </summary>
        internal void AddElement(string text, string type)
        {
            // The new id is one above the largest existing id, e.g. ids 1, 4 and 2 give 5 and an
            // empty diagram gives 1, so an id freed by removal is reused only if it was the
            // largest; int.Parse throws on a missing or non-numeric id.
            int maxId = 0;
            foreach (XmlElement existing in doc.SelectNodes("/diagram/node"))
            {
                maxId = Math.Max(maxId, int.Parse(existing.GetAttribute("id")));
            }
            XmlElement node = doc.CreateElement("node");
            node.SetAttribute("id", (maxId + 1).ToString());
            node.SetAttribute("type", type);
            node.SetAttribute("text", text);
            doc.DocumentElement.AppendChild(node);
            SaveContent();
        }

        /// <summary>
        /// Unchecks every listed direction without clearing the list.
        /// </summary>
        internal void ClearChecks()
        {
            for (int i = 0; i < clbDirections.Items.Count; i++)
            {
                clbDirections.SetItemChecked(i, false);
            }
        }

        private void SaveContent()
        {
            // Runs after every edit, so pf always holds the same XML as doc.
            pf.XmlContent = doc.OuterXml;
            RefreshLists();
        }

        /// <summary>
        /// Fills the element and link lists; the element chosen before stays chosen.
        /// </summary>
        private void RefreshLists()
        {
            // The selection is kept by position, not by element: after removing the last of 3
            // elements the old index 2 is no longer below the count of 2, so nothing is selected;
            // otherwise the element that moved into that position is selected.
            int selected = lstElements.SelectedIndex;
            lstElements.Items.Clear();
            cboLinkTo.Items.Clear();
            lstLinks.Items.Clear();
            foreach (XmlElement node in doc.SelectNodes("/diagram/node"))
            {
                KeyValuePair<XmlElement, string> item = new KeyValuePair<XmlElement, string>(node, node.GetAttribute("text") + " (" + node.GetAttribute("type") + ")");
                lstElements.Items.Add(item);
                cboLinkTo.Items.Add(item);
            }
            foreach (XmlElement link in doc.SelectNodes("/diagram/link"))
            {
                // Each link's from and to must name an existing node, or FindNode returns null
                // here; btnRemove_Click keeps this by deleting an element's links with it.
                lstLinks.Items.Add(new KeyValuePair<XmlElement, string>(link, FindNode(link.GetAttribute("from")).GetAttribute("text")
                    + " -" + link.GetAttribute("type") + "-> " + FindNode(link.GetAttribute("to")).GetAttribute("text")));
            }
            if (selected < lstElements.Items.Count)
            {
                // Setting the index raises SelectedIndexChanged, which copies the element's text
                // into txtText.
                lstElements.SelectedIndex = selected;
            }
        }

        private XmlElement FindNode(string id)
        {
            // Returns null when no node has the id; if ids repeat, the first match in document
            // order wins.
            return (XmlElement)doc.SelectSingleNode("/diagram/node[@id='" + id + "']");
        }

        private XmlElement SelectedNode()
        {
            return lstElements.SelectedItem != null ? ((KeyValuePair<XmlElement, string>)lstElements.SelectedItem).Key : null;
        }

        /// <summary>
        /// The elements joined to the node by a "causes" link: with self "to" its causes, with self
        /// "from" its results.
        /// </summary>
        private List<XmlElement> GetNeighbours(XmlElement node, string self, string other)
        {
            List<XmlElement> result = new List<XmlElement>();
            // Only "causes" links count; "comprises" links are ignored. E.g. a link from 1 to 3
            // makes node 1 a cause of node 3 and node 3 a result of node 1; two such links add the
            // neighbour twice.
            foreach (XmlElement link in doc.SelectNodes("/diagram/link[@type='causes']"))
            {
                if (link.GetAttribute(self) == node.GetAttribute("id"))
                {
                    result.Add(FindNode(link.GetAttribute(other)));
                }
            }
            return result;
        }

        /// <summary>
        /// A template without the mark is filled once; with it, once per neighbour, and not at all
        /// when there is none.
        /// </summary>
        private List<XmlElement> Pick(string template, string mark, List<XmlElement> neighbours)
        {
            // The single null entry lets the caller's loop run once with nothing substituted. E.g.
            // "~X because ~P" with causes A and B is filled twice, with no causes not at all, and
            // a template without ~P once.
            return template.Contains(mark) ? neighbours : new List<XmlElement> { null };
        }

        /// <summary>
        /// Sets the texts the Language XML gives for the window's controls.
        /// </summary>
        private void ApplyLanguage()
        {
            // With no Language XML the designer texts stay.
            if (string.IsNullOrEmpty(launcher.Language))
            {
                return;
            }
            XmlDocument lang = new XmlDocument();
            lang.LoadXml(launcher.Language);
            foreach (XmlElement data in lang.SelectNodes("/root/data"))
            {
                // Finds controls by Name anywhere in the form, nested ones included; only the
                // first match is set, and each data element needs a value child.
                Control[] found = Controls.Find(data.GetAttribute("name"), true);
                if (found.Length > 0)
                {
                    found[0].Text = data["value"].InnerText;
                }
            }
        }

        #endregion

        #region Handlers

        private void lstElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedNode() != null)
            {
                txtText.Text = SelectedNode().GetAttribute("text");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtText.Text.Trim().Length > 0)
            {
                // The type is the text of cboType, "useful" or "harmful" by default; empty or
                // blank text adds nothing.
                AddElement(txtText.Text.Trim(), cboType.Text);
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (SelectedNode() != null && txtText.Text.Trim().Length > 0)
            {
                // The selected item's Key is the element inside doc, so this edits doc itself.
                SelectedNode().SetAttribute("text", txtText.Text.Trim());
                SaveContent();
            }
        }

        /// <summary>
        /// Removes the chosen element together with its links.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            XmlElement node = SelectedNode();
            if (node != null)
            {
                string id = node.GetAttribute("id");
                // Matching links are copied to a list first so removing them does not disturb the
                // enumeration, and they go before the node so no link is left naming a missing
                // node.
                foreach (XmlElement link in doc.SelectNodes("/diagram/link[@from='" + id + "' or @to='" + id + "']").Cast<XmlElement>().ToList())
                {
                    doc.DocumentElement.RemoveChild(link);
                }
                doc.DocumentElement.RemoveChild(node);
                SaveContent();
            }
        }

        /// <summary>
        /// Links the chosen element to the element of cboLinkTo.
        /// </summary>
        private void btnLink_Click(object sender, EventArgs e)
        {
            XmlElement from = SelectedNode();
            if (from != null && cboLinkTo.SelectedItem != null)
            {
                XmlElement to = ((KeyValuePair<XmlElement, string>)cboLinkTo.SelectedItem).Key;
                // Compares references, which blocks linking an element to itself; a duplicate link
                // between the same two elements is not blocked.
                if (to != from)
                {
                    XmlElement link = doc.CreateElement("link");
                    link.SetAttribute("from", from.GetAttribute("id"));
                    link.SetAttribute("to", to.GetAttribute("id"));
                    // "causes" or "comprises"; only "causes" links later feed the ~P and ~N
                    // directions.
                    link.SetAttribute("type", cboLinkType.Text);
                    doc.DocumentElement.AppendChild(link);
                    SaveContent();
                }
            }
        }

        private void btnUnlink_Click(object sender, EventArgs e)
        {
            if (lstLinks.SelectedItem != null)
            {
                // Key is the link element itself, so it is removed straight from the root.
                doc.DocumentElement.RemoveChild(((KeyValuePair<XmlElement, string>)lstLinks.SelectedItem).Key);
                SaveContent();
            }
        }

        /// <summary>
        /// Lists the directions of the directions file for the chosen element: each template whose
        /// node type is empty or the element's, with ~X the element's text, ~P a cause's and ~N a
        /// result's.
        /// </summary>
        private void btnFormulate_Click(object sender, EventArgs e)
        {
            // Cleared first, so with no selection or no directions file the list ends up empty.
            clbDirections.Items.Clear();
            XmlElement node = SelectedNode();
            if (node == null || !File.Exists(launcher.GetDirectionsPath()))
            {
                return;
            }
            XmlDocument dirs = new XmlDocument();
            dirs.Load(launcher.GetDirectionsPath());
            // Read once from the file's root and passed unchanged with every direction.
            string formulateType = dirs.DocumentElement.GetAttribute("formulatetype");
            List<XmlElement> causes = GetNeighbours(node, "to", "from");
            List<XmlElement> results = GetNeighbours(node, "from", "to");
            foreach (XmlElement direction in dirs.SelectNodes("/directions/direction"))
            {
                string nodeType = direction.GetAttribute("node");
                // An empty node attribute lets the direction apply to every element type.
                if (nodeType.Length > 0 && nodeType != node.GetAttribute("type"))
                {
                    continue;
                }
                string template = direction.GetAttribute("text");
                // The loops multiply: a template with both ~P and ~N, 2 causes and 3 results gives
                // 6 entries, while one lacking a mark whose neighbour list is empty gives none.
                foreach (XmlElement cause in Pick(template, "~P", causes))
                {
                    foreach (XmlElement result in Pick(template, "~N", results))
                    {
                        string text = template.Replace("~X", node.GetAttribute("text"));
                        // Holds the ids used in the text, element first: element 4 with cause 1
                        // and result 7 gives "4,1,7".
                        string nodes = node.GetAttribute("id");
                        if (cause != null)
                        {
                            text = text.Replace("~P", cause.GetAttribute("text"));
                            nodes += "," + cause.GetAttribute("id");
                        }
                        if (result != null)
                        {
                            text = text.Replace("~N", result.GetAttribute("text"));
                            nodes += "," + result.GetAttribute("id");
                        }
                        clbDirections.Items.Add(new PfLauncherEventArgs(pf.Id, text, direction.GetAttribute("url"), "direction",
                            direction.GetAttribute("type"), direction.GetAttribute("id"), nodes, formulateType));
                    }
                }
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            List<PfLauncherEventArgs> directions = new List<PfLauncherEventArgs>();
            // Collected in list order; when nothing is checked Submit is not called, and the
            // checks stay set either way.
            foreach (PfLauncherEventArgs direction in clbDirections.CheckedItems)
            {
                directions.Add(direction);
            }
            if (directions.Count > 0)
            {
                launcher.Submit(pf.Id, directions);
            }
        }

        #endregion
    }
}
