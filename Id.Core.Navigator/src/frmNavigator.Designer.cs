namespace Id.Core.Navigator
{
    partial class frmNavigator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Id.Core.Navigator.frmNavigator));
            this.tabNavigator = new System.Windows.Forms.TabControl();
            this.tabPageNav = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.stripNav = new System.Windows.Forms.ToolStrip();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnPrev = new System.Windows.Forms.ToolStripButton();
            this.lblId = new System.Windows.Forms.ToolStripLabel();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.tabPageSet = new System.Windows.Forms.TabPage();
            this.grpSelection = new System.Windows.Forms.GroupBox();
            this.rbxDoubleClick = new System.Windows.Forms.RadioButton();
            this.rbxSync = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.chkCollapse = new System.Windows.Forms.CheckBox();
            this.chkShowLines = new System.Windows.Forms.CheckBox();
            this.chkShowToolBar = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.tabNavigator.SuspendLayout();
            this.tabPageNav.SuspendLayout();
            this.stripNav.SuspendLayout();
            this.tabPageSet.SuspendLayout();
            this.grpSelection.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabNavigator
            // 
            resources.ApplyResources(this.tabNavigator, "tabNavigator");
            this.tabNavigator.Controls.Add(this.tabPageNav);
            this.tabNavigator.Controls.Add(this.tabPageSet);
            this.tabNavigator.Name = "tabNavigator";
            this.tabNavigator.SelectedIndex = 0;
            this.tabNavigator.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabNavigator_Selecting);
            this.tabNavigator.Enter += new System.EventHandler(this.tabNavigator_Enter);
            this.tabNavigator.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabNavigator_MouseClick);
            // 
            // tabPageNav
            // 
            this.tabPageNav.BackColor = System.Drawing.Color.White;
            this.tabPageNav.Controls.Add(this.treeView1);
            this.tabPageNav.Controls.Add(this.stripNav);
            this.tabPageNav.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tabPageNav, "tabPageNav");
            this.tabPageNav.Name = "tabPageNav";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.HideSelection = false;
            this.treeView1.HotTracking = true;
            this.treeView1.ItemHeight = 24;
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowLines = false;
            this.treeView1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // stripNav
            // 
            this.stripNav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFirst,
            this.btnPrev,
            this.lblId,
            this.btnNext,
            this.btnLast});
            resources.ApplyResources(this.stripNav, "stripNav");
            this.stripNav.Name = "stripNav";
            // 
            // btnFirst
            // 
            this.btnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFirst.Image = global::Id.Core.Navigator.Properties.Resources.MoveFirst;
            resources.ApplyResources(this.btnFirst, "btnFirst");
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Click += new System.EventHandler(this.NavigatorButton_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrev.Image = global::Id.Core.Navigator.Properties.Resources.MovePrevious;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Click += new System.EventHandler(this.NavigatorButton_Click);
            // 
            // lblId
            // 
            this.lblId.Name = "lblId";
            resources.ApplyResources(this.lblId, "lblId");
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = global::Id.Core.Navigator.Properties.Resources.MoveNext;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.NavigatorButton_Click);
            // 
            // btnLast
            // 
            this.btnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLast.Image = global::Id.Core.Navigator.Properties.Resources.MoveLast;
            resources.ApplyResources(this.btnLast, "btnLast");
            this.btnLast.Name = "btnLast";
            this.btnLast.Click += new System.EventHandler(this.NavigatorButton_Click);
            // 
            // tabPageSet
            // 
            this.tabPageSet.BackColor = System.Drawing.Color.White;
            this.tabPageSet.Controls.Add(this.grpSelection);
            this.tabPageSet.Controls.Add(this.btnReset);
            this.tabPageSet.Controls.Add(this.chkCollapse);
            this.tabPageSet.Controls.Add(this.chkShowLines);
            this.tabPageSet.Controls.Add(this.chkShowToolBar);
            this.tabPageSet.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tabPageSet, "tabPageSet");
            this.tabPageSet.Name = "tabPageSet";
            // 
            // grpSelection
            // 
            resources.ApplyResources(this.grpSelection, "grpSelection");
            this.grpSelection.Controls.Add(this.rbxDoubleClick);
            this.grpSelection.Controls.Add(this.rbxSync);
            this.grpSelection.Name = "grpSelection";
            this.grpSelection.TabStop = false;
            // 
            // rbxDoubleClick
            // 
            resources.ApplyResources(this.rbxDoubleClick, "rbxDoubleClick");
            this.rbxDoubleClick.Name = "rbxDoubleClick";
            this.rbxDoubleClick.TabStop = true;
            this.rbxDoubleClick.UseVisualStyleBackColor = true;
            this.rbxDoubleClick.CheckedChanged += new System.EventHandler(this.rbxDoubleClick_CheckedChanged);
            // 
            // rbxSync
            // 
            resources.ApplyResources(this.rbxSync, "rbxSync");
            this.rbxSync.Name = "rbxSync";
            this.rbxSync.TabStop = true;
            this.rbxSync.UseVisualStyleBackColor = true;
            this.rbxSync.CheckedChanged += new System.EventHandler(this.rbxSync_CheckedChanged);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.BackColor = System.Drawing.SystemColors.Control;
            this.btnReset.ForeColor = System.Drawing.Color.Black;
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // chkCollapse
            // 
            resources.ApplyResources(this.chkCollapse, "chkCollapse");
            this.chkCollapse.Name = "chkCollapse";
            this.chkCollapse.UseVisualStyleBackColor = true;
            this.chkCollapse.CheckedChanged += new System.EventHandler(this.chkCollapse_CheckedChanged);
            // 
            // chkShowLines
            // 
            resources.ApplyResources(this.chkShowLines, "chkShowLines");
            this.chkShowLines.Name = "chkShowLines";
            this.chkShowLines.UseVisualStyleBackColor = true;
            this.chkShowLines.CheckedChanged += new System.EventHandler(this.chkShowLines_CheckedChanged);
            // 
            // chkShowToolBar
            // 
            resources.ApplyResources(this.chkShowToolBar, "chkShowToolBar");
            this.chkShowToolBar.Name = "chkShowToolBar";
            this.chkShowToolBar.UseVisualStyleBackColor = true;
            this.chkShowToolBar.CheckedChanged += new System.EventHandler(this.chkShowToolBar_CheckedChanged);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelFooter.Controls.Add(this.btnExit);
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Name = "panelFooter";
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.White;
            this.panelBody.Controls.Add(this.tabNavigator);
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.Name = "panelBody";
            // 
            // frmNavigator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmNavigator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "navigator";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNavigator_FormClosed);
            this.Load += new System.EventHandler(this.frmNavigator_Load);
            this.Shown += new System.EventHandler(this.frmNavigator_Shown);
            this.tabNavigator.ResumeLayout(false);
            this.tabPageNav.ResumeLayout(false);
            this.tabPageNav.PerformLayout();
            this.stripNav.ResumeLayout(false);
            this.stripNav.PerformLayout();
            this.tabPageSet.ResumeLayout(false);
            this.tabPageSet.PerformLayout();
            this.grpSelection.ResumeLayout(false);
            this.grpSelection.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabNavigator;
        private System.Windows.Forms.TabPage tabPageNav;
        private System.Windows.Forms.TabPage tabPageSet;
        private System.Windows.Forms.ToolStripButton btnFirst;
        private System.Windows.Forms.ToolStripButton btnPrev;
        private System.Windows.Forms.ToolStripLabel lblId;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnLast;
        private System.Windows.Forms.CheckBox chkShowToolBar;
        private System.Windows.Forms.CheckBox chkShowLines;
        private System.Windows.Forms.CheckBox chkCollapse;
        protected System.Windows.Forms.ToolStrip stripNav;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.RadioButton rbxDoubleClick;
        private System.Windows.Forms.RadioButton rbxSync;
        private System.Windows.Forms.GroupBox grpSelection;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panelBody;
        public System.Windows.Forms.TreeView treeView1;

    }
}
