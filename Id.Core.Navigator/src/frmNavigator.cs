/*
 * Shows a help project's topic tree in a top-most tool window and lets the user step through it
 * with first, previous, next and last buttons. LoadTreeView or UpdateTreeView parses the XML and
 * builds one tree node per topic element, recording the first top-level node and the last node in
 * document order; the strip buttons move the selection between these and raise
 * NavigatorButtonClicked with the node reached. The settings tab only stores toolbar, line,
 * collapse and selection-mode choices in fields; InitTreeView applies them to the tree when the
 * form loads and each time the navigator tab is selected again. The internal properties report
 * these stored values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Id.Core.Navigator.Properties;
using Id.Core.HelpContext;

namespace Id.Core.Navigator
{
    /// <summary>
    /// The event arguments carry the node the selection landed on after a strip button click.
    /// </summary>
    public delegate void NavigatorButtonsEvenHandler(object sender, TreeViewEventArgs e);

    public partial class frmNavigator : FormHelpContextEx
    {
        /// <summary>
        /// The last loaded document, read by the populate and update methods; the form closing sets
        /// it to null.
        /// </summary>
        XmlDataDocument xml;
        /// <summary>
        /// The first top-level node; set only when at least one topic exists, so an empty reload
        /// keeps the previous value.
        /// </summary>
        private TreeNode topNode;
        /// <summary>
        /// The last node written during population, which is the deepest last descendant of the
        /// last topic, not the last top-level node.
        /// </summary>
        private TreeNode lastNode;
        private bool collapsed;
        private bool showToolBar;
        private bool showLines;
        private string selMode;

        // Node fonts, made once and shared by every node and window, so a refill makes no new font.
        private static readonly Font level1Font = new Font("Segoe UI Semibold", 12, FontStyle.Regular);
        private static readonly Font level2Font = new Font("Segoe UI Semibold", 11, FontStyle.Regular);
        private static readonly Font level3Font = new Font("Segoe UI", 10, FontStyle.Regular);
        private static readonly Font level4Font = new Font("Segoe UI", 10, FontStyle.Italic);
        private static readonly Font otherLevelFont = new Font("Segoe UI Semibold", 10, FontStyle.Regular);

        /// <summary>
        /// Raised only after a strip button click leaves the tree with a selected node.
        /// </summary>
        public event NavigatorButtonsEvenHandler NavigatorButtonClicked = null;
        
        /// <summary>
        /// Builds the controls only: the mouse-enter handlers stay unwired, the settings fields
        /// keep their defaults and no radio button is checked.
        /// </summary>
        public frmNavigator()
        {
            InitializeComponent();
        }

        public frmNavigator(bool showToolbar, bool showLines, bool collapsed, string selMode)
        {
            this.InitializeComponent();
            btnFirst.MouseEnter += new System.EventHandler(btnNavigate_MouseEnter);
            btnLast.MouseEnter += new System.EventHandler(btnNavigate_MouseEnter);
            btnNext.MouseEnter += new System.EventHandler(btnNavigate_MouseEnter);
            btnPrev.MouseEnter += new System.EventHandler(btnNavigate_MouseEnter);
            treeView1.MouseEnter += new System.EventHandler(treeView1_MouseEnter);
            this.showToolBar = showToolbar;
            this.showLines = showLines;
            this.collapsed = collapsed;
            this.selMode = selMode;
            // Both radio buttons are cleared first so the following check is a change and fires
            // its CheckedChanged handler. Example: selMode "xyz" hits the default case, checking
            // rbxDoubleClick fires rbxDoubleClick_CheckedChanged, which sets selMode to "double"
            // and re-runs UpdateSelMode, so the stored mode ends as "double".
            this.ClearSelMode();
            this.UpdateSelMode();
        }

        private void ClearSelMode()
        {
            rbxDoubleClick.Checked = false;
            rbxSync.Checked = false;
        }

        /// <summary>
        /// Only the "sync" and "double" cases set a Tag; the default case checks the double-click
        /// button without changing selMode itself.
        /// </summary>
        private void UpdateSelMode()
        {
            switch (selMode)
            {
                case "sync":
                    rbxSync.Checked = true;
                    rbxSync.Tag = "sync";
                    break;

                case "double":
                    rbxDoubleClick.Checked = true;
                    rbxDoubleClick.Tag = "double";
                    break;

                default:
                    rbxDoubleClick.Checked = true;
                    break;
            }

        }


        /// <summary>
        /// load the base nodes into the tree view
        /// </summary>
        private void populateBaseNodes()
        {

            // Clearing drops every existing node, the selection and the expansion state, so the
            // tree is rebuilt from the document alone.
            treeView1.Nodes.Clear();
            treeView1.BeginUpdate();
            TreeNode tn;

            int count = 0;

            XmlNodeList baseNodeList = xml.SelectNodes("Project/topic");

            foreach (XmlNode xn in baseNodeList)
            {
                // Every topic element must carry text, id, num and level attributes; a missing one
                // gives a null attribute and the Value read throws.
                string nodeText = xn.Attributes["text"].Value;
                string nodeID = xn.Attributes["id"].Value;
                string nodeNum = xn.Attributes["num"].Value;
                string nodeLevel = xn.Attributes["level"].Value;

                // The id becomes the node key, which UpdateBaseNodes and UpdateChildNodes later
                // use to find the node again; num goes into Tag.
                tn = treeView1.Nodes.Add(nodeID, nodeText);
                tn.Tag = nodeNum;
                this.SetNodeFont(tn, nodeLevel);

                this.lastNode = tn;

                populateChildNodes(xn, tn);

                // Only the first topic is padded to 30 characters and kept as topNode.
                if (count == 0)
                {
                    tn.Text = tn.Text.PadRight(30);
                    this.topNode = tn;
                }

                count += 1;
            }

            treeView1.EndUpdate();
            treeView1.Refresh();

        }

        /// <summary>
        /// Updates tags and fonts of the existing nodes in place instead of rebuilding them. Every
        /// id in the XML must already be a key at the same place in the tree; the key indexer
        /// returns null for an unknown key and the next line then throws.
        /// </summary>
        private void UpdateBaseNodes()
        {

            treeView1.BeginUpdate();
            TreeNode tn;

            int count = 0;

            XmlNodeList baseNodeList = xml.SelectNodes("Project/topic");

            foreach (XmlNode xn in baseNodeList)
            {
                string nodeText = xn.Attributes["text"].Value;
                string nodeID = xn.Attributes["id"].Value;
                string nodeNum = xn.Attributes["num"].Value;
                string nodeLevel = xn.Attributes["level"].Value;

                tn = treeView1.Nodes[nodeID];
                tn.Tag = nodeNum;
                this.SetNodeFont(tn, nodeLevel);

                this.lastNode = tn;

                this.UpdateChildNodes(xn, tn);

                if (count == 0)
                {
                    tn.Text = tn.Text.PadRight(30);
                    this.topNode = tn;
                }

                count += 1;
            }

            treeView1.EndUpdate();
        }

        internal void LoadTreeView(string xmlContent)
        {
            // Each load replaces the previous document. With XmlResolver null, LoadXml fetches no
            // external DTDs or entities.
            xml = new XmlDataDocument();
            xml.XmlResolver = null;
            xml.LoadXml(xmlContent);

            this.populateBaseNodes();
            // Everything starts expanded; the collapse setting is applied later by InitTreeView
            // from the Load handler.
            treeView1.ExpandAll();

        }

        /// <summary>
        /// Rebuilds the nodes from the new XML, so topics added or removed show, and applies the
        /// collapse setting again.
        /// </summary>
        internal void UpdateTreeView(string xmlContent)
        {
            xml = new XmlDataDocument();
            xml.XmlResolver = null;
            xml.LoadXml(xmlContent);

            this.populateBaseNodes();
            this.InitTreeView();
        }

        private void InitStripNav()
        {
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = this.topNode;
                stripNav.Enabled = true;
            }

        }

        /// <summary>
        /// Uses treeView1.SelectedNode and returns it after the move. Next and previous follow
        /// visible nodes only, so children of a collapsed node are skipped; at either end the
        /// selection stays where it was. The next and previous cases need a selected node. A name
        /// matching no case leaves the selection unchanged.
        /// </summary>
        private TreeNode StripNavigate(string btName)
        {
            treeView1.Focus();
         
            switch (btName)
            {
                case "btnFirst":
                    treeView1.SelectedNode = this.topNode;
                    break;
                case "btnNext":
                    if (treeView1.SelectedNode.NextVisibleNode != null)
                    {
                        treeView1.SelectedNode = treeView1.SelectedNode.NextVisibleNode;
                    }
                    break;
                case "btnPrev":
                    if (treeView1.SelectedNode.PrevVisibleNode != null)
                    {
                        treeView1.SelectedNode = treeView1.SelectedNode.PrevVisibleNode;
                    }
                    break;
                case "btnLast":
                    treeView1.SelectedNode = this.lastNode;
                    break;
            }

            return treeView1.SelectedNode;
        }

        private void UpdateStripNav()
        {
            // The indexes follow the order the strip items were added in: 0 first, 1 previous, 2
            // the id label, 3 next, 4 last. Reordering the strip items breaks this mapping.
            stripNav.Items[3].Enabled = treeView1.SelectedNode.NextVisibleNode == null ? false : true;   //next
            stripNav.Items[1].Enabled = treeView1.SelectedNode.PrevVisibleNode == null ? false : true;   //prev
            stripNav.Items[0].Enabled = treeView1.SelectedNode == this.topNode ? false : true;           //first
            stripNav.Items[4].Enabled = treeView1.SelectedNode == this.lastNode ? false : true;           //last
        }

        /// <summary>
        /// Recurses through all child nodes, which must all be elements with the four attributes; a
        /// text or comment child has no attributes and the lookup throws.
        /// </summary>
        private void populateChildNodes(XmlNode parentXmlNode, TreeNode parentTreeNode)
        {
            TreeNode tn = null;
            XmlNodeList childXmlNodes = parentXmlNode.ChildNodes;

            foreach (XmlNode xn in childXmlNodes)
            {
                string nodeText = xn.Attributes["text"].Value;
                string nodeID = xn.Attributes["id"].Value;
                string nodeNum = xn.Attributes["num"].Value;
                string nodeLevel = xn.Attributes["level"].Value;

                tn = parentTreeNode.Nodes.Add(nodeID, nodeText);
                tn.Tag = nodeNum;
                this.SetNodeFont(tn, nodeLevel);

                // Overwritten on every node, so after the walk it holds the last node in document
                // order.
                this.lastNode = tn;

                populateChildNodes(xn, tn);
            }
        }

        private void UpdateChildNodes(XmlNode parentXmlNode, TreeNode parentTreeNode)
        {
            TreeNode tn = null;
            XmlNodeList childXmlNodes = parentXmlNode.ChildNodes;

            foreach (XmlNode xn in childXmlNodes)
            {
                string nodeText = xn.Attributes["text"].Value;
                string nodeID = xn.Attributes["id"].Value;
                string nodeNum = xn.Attributes["num"].Value;
                string nodeLevel = xn.Attributes["level"].Value;

                tn = parentTreeNode.Nodes[nodeID];
                tn.Tag = nodeNum;
                this.SetNodeFont(tn, nodeLevel);

                this.lastNode = tn;

                UpdateChildNodes(xn, tn);
            }
        }

        /// <summary>
        /// Levels "0" and "1" share the largest font, "4" and "5" share the italic font, and any
        /// other value, including an empty or unknown level, gets the fallback font.
        /// </summary>
        private void SetNodeFont(TreeNode node, string level)
        {
            switch(level)
            {
                case "0":
                    node.NodeFont = level1Font;
                    node.Text = node.Text;
                    break;

                case "1":
                    node.NodeFont = level1Font;
                    node.Text = node.Text;
                    break;

                case "2":
                    node.NodeFont = level2Font;
                    node.Text = node.Text;
                    break;

                case "3":
                    node.NodeFont = level3Font;
                    node.Text = node.Text;
                    break;
    
                case "4":
                case "5":
                    node.NodeFont = level4Font;
                    node.Text = node.Text;
                    break;

                default:
                    node.NodeFont = otherLevelFont;
                    break;
            }
        }

        /// <summary>
        /// Applies the stored settings to the tree. In collapsed mode it selects and expands
        /// topNode, if there is one.
        /// </summary>
        private void InitTreeView()
        {
            // Applies the stored fields, which the settings checkboxes only record, so changes
            // show here rather than when the boxes are clicked.
            this.stripNav.Visible = this.showToolBar;

            if(this.collapsed == true)
            {
                // In collapsed mode only topNode is expanded, leaving its children visible and
                // every other top-level topic closed.
                treeView1.CollapseAll();
                treeView1.SelectedNode = this.topNode;
                if (this.topNode != null)
                {
                    treeView1.SelectedNode.Expand();
                }
                this.collapsed = true;
            }
            else
            {
                treeView1.ExpandAll();
                this.collapsed = false;
            }
            
            this.treeView1.ShowLines = this.showLines;
        }

        /// <summary>
        /// Applying the settings to the tree is all this does; nothing is written elsewhere.
        /// </summary>
        private void SaveSettings()
        {
            this.InitTreeView();
        }

        private void OnNavigatorButtonClicked(string button)
        {
            // The selection moves before the event is raised, so handlers see the tree already on
            // the new node.
            TreeNode tn = StripNavigate(button);
            if (tn != null)
            {
                if (NavigatorButtonClicked != null)
                {
                    NavigatorButtonClicked(this, new TreeViewEventArgs(tn));
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateStripNav();
        }

        private void frmNavigator_Load(object sender, EventArgs e)
        {
            // Setting Checked fires the CheckedChanged handlers, which write the same values back
            // into the fields.
            chkShowToolBar.Checked = this.showToolBar;
            chkShowLines.Checked = this.showLines;
            chkCollapse.Checked = this.collapsed;

            this.InitTreeView();

            treeView1.SelectedNode = this.topNode;
            treeView1.Focus();
        }

        private void tabNavigator_Enter(object sender, EventArgs e)
        {
            treeView1.Focus();           
        }

        private void tabNavigator_MouseClick(object sender, MouseEventArgs e)
        {          
            treeView1.Focus();               
        }

        private void frmNavigator_FormClosed(object sender, FormClosedEventArgs e)
        {
            xml = null;
        }

        /// <summary>
        /// Index 0 is the navigator page; moving back to it from the settings page applies whatever
        /// was changed there.
        /// </summary>
        private void tabNavigator_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 0)
            {
                this.InitTreeView();
            }
        }

        private void chkShowToolBar_CheckedChanged(object sender, EventArgs e)
        {
            this.showToolBar = chkShowToolBar.Checked;
        }

        private void chkShowLines_CheckedChanged(object sender, EventArgs e)
        {
            this.showLines = chkShowLines.Checked;
        }

        private void chkCollapse_CheckedChanged(object sender, EventArgs e)
        {
            this.collapsed = chkCollapse.Checked;
        }

        /// <summary>
        /// Reacts only to the button becoming checked; the uncheck event of the other radio button
        /// is ignored.
        /// </summary>
        private void rbxDoubleClick_CheckedChanged(object sender, EventArgs e)
        {
           if (rbxDoubleClick.Checked)
            {
                selMode = "double";
                this.UpdateSelMode();
            }
        }

        private void rbxSync_CheckedChanged(object sender, EventArgs e)
        {
            if (rbxSync.Checked)
            {
                selMode = "sync";
                this.UpdateSelMode();   
            }

        }

        /// <summary>
        /// Each assignment fires the matching CheckedChanged handler, so the fields become not
        /// collapsed, no lines, toolbar shown and mode "sync"; the tree shows this only after the
        /// navigator tab is selected again.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.chkCollapse.Checked = false;
            this.chkShowLines.Checked = false;
            this.chkShowToolBar.Checked = true;
            this.rbxDoubleClick.Checked = false;
            this.rbxSync.Checked = true;
        }

        /// <summary>
        /// Wired only by the four-argument constructor, for each of the four move buttons.
        /// </summary>
        private void btnNavigate_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

  		private void frmNavigator_Shown(object sender, EventArgs e)
		{
		}

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void treeView1_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            if (e.Node == null) return;

            // The tree uses OwnerDrawText, so this runs per node. Only a selected node drawn while
            // the tree lacks focus is painted here, with the system highlight colours; every other
            // case uses default drawing.
            bool isSelected = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            bool treeUnfocused = !e.Node.TreeView.Focused;

            if (isSelected && treeUnfocused)
            {
                // Nodes whose NodeFont is null fall back to the tree's own font so the text still
                // measures and draws.
                System.Drawing.Font nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.HighlightText);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void treeView1_MouseEnter(object sender, System.EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// The button's designer Name is passed as the key StripNavigate switches on; renaming a
        /// button makes its case miss and leaves the selection where it was.
        /// </summary>
        private void NavigatorButton_Click(object sender, System.EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            OnNavigatorButtonClicked(button.Name);
        }

        /// <summary>
        /// Returns the same tree control the form draws, not a copy.
        /// </summary>
        internal TreeView TopicsTreeView
        {
            get
            {
                return this.treeView1;
            }
        }

        /// <summary>
        /// These getters return the latest stored choices, which can differ from what the tree
        /// shows until InitTreeView runs again.
        /// </summary>
        internal bool TopicsIsCollapsed
        {
            get
            {
                return this.collapsed;
            }
        }

        internal bool ShowToolBar
        {
            get
            {
                return this.showToolBar;
            }
        }

        internal bool ShowLines
        {
            get
            {
                return this.showLines;
            }
        }

        internal string SelMode
        {
            get
            {
                return this.selMode;
            }
        }
    }
}
