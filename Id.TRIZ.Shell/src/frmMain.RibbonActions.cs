/*
 * Drives the main window's ribbon: the Objects tab panels for topic, idea, diagram and direction
 * fields, the View tab's draft, print layout and zoom buttons, the ruler, status bar and thumbnail
 * toggles, page orientation, spell checking and the AI chat window. It also switches the window
 * between the full shell view and the wizard's basic view, and hooks the wizard's splitter
 * handlers each time that view is built. ValidateViewMode checks that exactly one of panelBasic
 * and panelPro is visible. Most handlers act on whatever GetActiveTextControl returns, so ruler
 * and rename behaviour differ between textControl1 and the other editor. The chat object is
 * rebuilt by InitChat, which also reloads the prompt settings that chat_RequestStarted later looks
 * up by prompt ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Id.Core.LiteBrowser;
using Id.Core.FileHandler;
using Id.Core.HtmlEventHandler;
using Id.Core.HelpContext;
using System.Xml.Schema;
using TXTextControl;
using Id.Core.IdObjects;
using Id.Core.UpdateManager;
using Id.Core.IsqTextField;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.IdeaTextField;
using Id.Core.DiagramTextField;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.IspProject;
using Id.Core.Navigator;
using Id.Core.Thumb;
using Id.Core.ColorPicker;
using Id.TRIZ.RefineBuilder;
using Id.Core.DirectionTextField;




namespace Id.TRIZ.Shell
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
    {

        private void ribBtnObjTopicCustom_Click(object sender, EventArgs e)
        {
            OpenStylesForm();
        }

        private void ribBtnObjTopicRename_Click(object sender, EventArgs e)
        {
            // Rename acts only when textControl1 is the active editor; with any other control
            // active the click does nothing.
            switch (this.GetActiveTextControl().Name)
            {
                case "textControl1":
                    nav.UpdateTopic("update");
                    break;
            }
        }

        private void ribBtnObjIdea_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from reading the field id or from showing the idea form is caught
                // below and shown as an error box rather than escaping the click handler.
                string id = ideaField.GetTextFieldId();
                ideas.ShowForm(id, this);
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ribBtnObjDiagram_MouseDown(object sender, MouseEventArgs e)
        {
            // GetItem() can return null, so the diagram text is selected only when a field exists
            // and its type equals diagramAttrValue; otherwise the press is ignored.
            TextField tf = this.GetActiveTextControl().TextFields.GetItem();

            if (tf != null)
            {
                if (GetTextFieldType(tf) == diagramAttrValue)
                {
                    diagramField.SelectDiagramText(tf);
                }
            }

        }

        private void ribBtnObjDgrRename_Click(object sender, EventArgs e)
        {
            RenameDiagram();
           
        }

        private void ribBtnObjDgrOpen_Click(object sender, EventArgs e)
        {
                OpenDiagram();
        }

        private void ribPanObjDgrCut_Click(object sender, EventArgs e)
        {
            // Cut and delete share DeleteDiagram; the flag is the only difference between the two
            // buttons, true here and false in the delete handler.
            bool cut = true;
            DeleteDiagram(cut);
        }

        private void ribPanObjDgrCopy_Click(object sender, EventArgs e)
        {
            CopyDiagram();
        }

        private void ribPanObjDgrDelete_Click(object sender, EventArgs e)
        {
            bool cut = false;
            DeleteDiagram(cut);
        }

        /// <summary>
        /// Shows the Objects tab with only the diagram controls usable: the Idea and Topic panels
        /// are disabled first, then the four diagram items that DisableTabObjects() turns off are
        /// turned back on.
        /// </summary>
        private void UpdateDiagramPanel()
        {
            DisableTabObjects("Idea");
            DisableTabObjects("Topic");

            RibbonItemEnabled(this.ribBtnObjDiagram, true);
            RibbonItemEnabled(this.ribPanObjDgrCut, true);
            RibbonItemEnabled(this.ribPanObjDgrCopy, true);
            RibbonItemEnabled(this.ribPanObjDgrDelete, true);
            
            if (!this.ribTabObjects.Visible)
                this.ribTabObjects.Visible = true;


            this.ribbon1.Refresh();
            
        }

        /// <summary>
        /// For a direction field both other panels are disabled and nothing is enabled here; the
        /// tab is still made visible and the ribbon redrawn.
        /// </summary>
        private void UpdateDirectionPanel()
        {
            DisableTabObjects("Diagram");
            DisableTabObjects("Topic");
       
            if (!this.ribTabObjects.Visible)
                this.ribTabObjects.Visible = true;

            this.ribbon1.Refresh();
        }

        /// <summary>
        /// Of the idea controls only ribBtnObjIdea is enabled; any other item in the Idea panel
        /// keeps its current state.
        /// </summary>
        private void UpdateIdeaPanel()
        {
                 DisableTabObjects("Diagram");
                 DisableTabObjects("Topic");
                 RibbonItemEnabled(ribBtnObjIdea, true);
 
                if (!this.ribTabObjects.Visible)
                {
                    this.ribTabObjects.Visible = true;
                }

                this.ribbon1.Refresh();
        }
        

        /// <summary>
        /// Disables the same four diagram items that UpdateDiagramPanel enables; the other panels
        /// are not touched.
        /// </summary>
        private void DisableTabObjects()
        {
            RibbonItemEnabled(this.ribBtnObjDiagram, false);
            RibbonItemEnabled(this.ribPanObjDgrCut, false);
            RibbonItemEnabled(this.ribPanObjDgrCopy, false);
            RibbonItemEnabled(this.ribPanObjDgrDelete, false);
            
        }

        /// <summary>
        /// Finds the first panel whose Text equals the given name, disables all its items, then
        /// stops. A name that matches no panel changes nothing, and the comparison is
        /// case-sensitive.
        /// </summary>
        private void DisableTabObjects(string text)
        {
            foreach (RibbonPanel p in ribTabObjects.Panels)
            {
                if (p.Text == text)
                {
                    foreach (RibbonItem rib in p.Items)
                        RibbonItemEnabled(rib, false);

                    break;
                }
            }
        }

        /// <summary>
        /// In the basic view nothing happens: the Objects tab is neither shown nor updated.
        /// Otherwise the Diagram and Idea panels are disabled before the topic button state is
        /// worked out, so the topic items end up as UpdateTopicButton leaves them.
        /// </summary>
        private void UpdateTopicPanel()
        {
            if (!basicView)
            {

                DisableTabObjects("Diagram");
                DisableTabObjects("Idea");

                RibbonItemEnabled(ribBtnObjTopic, true);

                UpdateTopicButton();
                this.ribTabObjects.Visible = true;
                this.ribbon1.Refresh();
            }
        }

        private void UpdateTopicButton()
        {
            TextField tf = this.GetActiveTextControl().TextFields.GetItem();

            if (tf != null)
            {
                if (GetTextFieldType(tf) == topicAttrValue)
                {
                    // The field is selected only while neither the left mouse button nor Shift
                    // alone is held, so a mouse or Shift selection in progress is not replaced by
                    // the field selection; it is also skipped while topicmodestart is set or isqf
                    // is null.
                    if (!(Control.MouseButtons == MouseButtons.Left) && !(Control.ModifierKeys == Keys.Shift))
                    {
                      if (!topicmodestart)
                        if (isqf != null)
                            isqf.SelectIsqTextField(tf);

                    }

                    if (isqf != null)
                    {
                        // Custom and delete are enabled, and the context tab activated, only for
                        // fields whose owner is iwb; a topic field with another owner gets both
                        // buttons disabled.
                        if (isqf.GetTextFieldOwner(tf) == iwb)
                        {
                            ActivateRibbonTab("CONTEXT_OBJECT_TOOLS");
                            RibbonItemEnabled(ribBtnObjTopicCustom, true);

                            RibbonItemEnabled(ribBtnObjTopicDelete, true);

                        }
                        else
                        {
                            RibbonItemEnabled(ribBtnObjTopicCustom, false);

                            RibbonItemEnabled(ribBtnObjTopicDelete, false);
                        }
                    }
                }
            }

        }
        #region Views

        private void InitPanels()
        {

        }
        /// <summary>
        /// Picks the view and stores the result in basicView. Without the wizard the shell view is
        /// used; with it, a true basicView rebuilds the wizard view and a false one the shell view.
        /// Example: wizardshow true and basicView true lead to ViewPanelWizard.
        /// </summary>
        private void InitViewMode()
        {

            if (!wizardshow)
            {
                basicView = ViewPanelShell();
            }
            else
            {

                if (basicView)
                {
                    basicView = ViewPanelWizard();

                }
                else
                {
                    basicView = ViewPanelShell();
                }

            }
        }

        private bool ViewPanelWizard()
        {
            // The handlers are removed before InitBasicViewSplitterEvents adds them again at the
            // end, so building this view more than once does not attach each handler twice.
            ClearBasicViewSplitterEvents();

            if (panelPro.Visible)
                panelPro.Visible = false;

            if (!ribbon1.Minimized)
                ribbon1.Minimized = true;

            // Every ribbon tab is hidden, context tabs included, and the ribbon is minimized, so
            // only the basic panel and its footer remain as the working area.
            SetRibbonStyle("White");
            foreach (RibbonTab t in ribbon1.Tabs)
            {
                t.Visible = false;
            }
            cmbFontName.Visible = false;
            ribOrbOptBtnOption.Visible = false;

            ribbon1.QuickAcessToolbar.Visible = false;

            tableInfoPanel.Visible = false;

            panBasicFooter.Visible = true;
            panelBasic.Visible = true;

            // These are the distances splitContainer_SplitterMoved records, so the last splitter
            // layout comes back each time the wizard view is built.
            this.splitContainer3.SplitterDistance = wzsplitdistance_v;
            this.splitContainer4.SplitterDistance = wzsplitdistance_h;
            this.splitContainer5.SplitterDistance = wzsplitdistance_h_1;

            InitBasicViewPanelsDockStyle();
            InitBasicViewSplitterEvents();

            // InitViewMode stores this value in basicView.
            return panelBasic.Visible;
        }

        private bool ViewPanelShell()
        {
            if (panelBasic.Visible)
                panelBasic.Visible = false;
            panBasicFooter.Visible = false;

            if (panelReview.Visible)
                panelReview.Visible = false;

            cmbFontName.Visible = true;
            SetRibbonStyle();
            foreach (RibbonTab t in ribbon1.Tabs)
            {
                // Tabs whose Value contains CONTEXT_ keep their current visibility; the WIZARD tab
                // is shown only when the wizard is on and the questionnaire has both a non-empty
                // Title and TitleShort; every other tab is made visible.
                if (t.Value.ToString().IndexOf("CONTEXT_") == -1)
                {
                    if (t.Value.ToString() == "WIZARD")
                    {
                        if (wizardshow)
                        {
                            if (wzquestionnaire.Title.Length > 0 && wzquestionnaire.TitleShort.Length > 0)
                            {
                                ribTabWizard.Visible = true;
                            }
                            else
                            {
                                ribTabWizard.Visible = false;
                            }
                        }
                        else
                        {
                            ribTabWizard.Visible = false;
                        }
                    }
                    else
                        t.Visible = true;
                }
            }
            ribOrbOptBtnOption.Visible = true;
            ribbon1.QuickAcessToolbar.Visible = true;

            // The ribbon returns to the minimized state held in ribbonMinimize, undoing the forced
            // minimize of the wizard view.
            ribbon1.Minimized = ribbonMinimize;

            ResizePanelInfo();

            panelPro.Visible = true;
            tableInfoPanel.Visible = true;

            textControl1.Focus();

            // panelBasic was hidden at the start of this method, so the value handed back to
            // basicView here is false.
            return panelBasic.Visible;

        }

        /// <summary>
        /// Docks the footer at the bottom and the basic panel as fill, each assignment made only
        /// when the dock differs; an exception from either is not reported.
        /// </summary>
        private void InitBasicViewPanelsDockStyle()
        {
            try
            {
                if (panBasicFooter.Dock != DockStyle.Bottom)
                {
                    panBasicFooter.Dock = DockStyle.Bottom;
                }

                if (panelBasic.Dock != DockStyle.Fill)
                {
                    panelBasic.Dock = DockStyle.Fill;
                }


            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only when the wizard is off and reset is true is the basic panel undocked, moved out of
        /// view to a left of -20000 and hidden; in every other case nothing changes.
        /// </summary>
        private void InitBasicViewPanelsDockStyle(bool reset)
        {
            if (!wizardshow)
            {
                if (reset)
                {
                    panelBasic.Dock = DockStyle.None;

                    panelBasic.Left = -20000;
                    panelBasic.Visible = false;
                }
            }
        }

        /// <summary>
        /// The parent containers of the PF and AI buttons and links are shown or hidden together,
        /// all following wzadvtools.
        /// </summary>
        private void InitBasicViewAdvTools()
        {
            btnPF.Parent.Visible = wzadvtools;
            btnListPF.Parent.Visible = wzadvtools;
            lnkPF.Parent.Visible = wzadvtools;
            lnkPFOpen.Parent.Visible = wzadvtools;

            btnAI.Parent.Visible = wzadvtools;
            lnkAI.Parent.Visible = wzadvtools;
        }

        /// <summary>
        /// The three splitters get the same four handlers, except that splitContainer5 paints with
        /// its own handler, which draws an extra line before the grip.
        /// </summary>
        private void InitBasicViewSplitterEvents()
        {
            splitContainer4.Paint += new PaintEventHandler(splitContainer_Paint);
            splitContainer3.Paint += new PaintEventHandler(splitContainer_Paint);
            splitContainer5.Paint += new PaintEventHandler(splitContainer5_Paint);

            splitContainer3.SplitterMoving += new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            splitContainer4.SplitterMoving += new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            splitContainer5.SplitterMoving += new SplitterCancelEventHandler(splitContainer_SplitterMoving);

            splitContainer3.MouseUp += new MouseEventHandler(splitContainer_MouseUp);
            splitContainer4.MouseUp += new MouseEventHandler(splitContainer_MouseUp);
            splitContainer5.MouseUp += new MouseEventHandler(splitContainer_MouseUp);

            splitContainer3.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
            splitContainer4.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
            splitContainer5.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
        }

        /// <summary>
        /// Delegate removal matches on target and method, so the new instances here detach the
        /// handlers added by InitBasicViewSplitterEvents; removing a handler that is not attached
        /// does nothing.
        /// </summary>
        private void ClearBasicViewSplitterEvents()
        {
            splitContainer4.Paint -= new PaintEventHandler(splitContainer_Paint);
            splitContainer3.Paint -= new PaintEventHandler(splitContainer_Paint);
            splitContainer5.Paint -= new PaintEventHandler(splitContainer5_Paint);

            splitContainer3.SplitterMoving -= new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            splitContainer4.SplitterMoving -= new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            splitContainer5.SplitterMoving -= new SplitterCancelEventHandler(splitContainer_SplitterMoving);

            splitContainer3.MouseUp -= new MouseEventHandler(splitContainer_MouseUp);
            splitContainer4.MouseUp -= new MouseEventHandler(splitContainer_MouseUp);
            splitContainer5.MouseUp -= new MouseEventHandler(splitContainer_MouseUp);

            splitContainer3.SplitterMoved -= new SplitterEventHandler(splitContainer_SplitterMoved);
            splitContainer4.SplitterMoved -= new SplitterEventHandler(splitContainer_SplitterMoved);
            splitContainer5.SplitterMoved -= new SplitterEventHandler(splitContainer_SplitterMoved);
        }

        /// <summary>
        /// Draws a grip, gripsize pixels long, in the middle of the splitter bar.
        /// </summary>
        private void splitContainer_Paint(object sender, PaintEventArgs e)
        {
            // Example for a vertical splitter: a bar at Left 100, Width 4, Top 0, Height 300 with
            // gripsize 40 gives x 102 and y 130, so the line runs from (102,130) to (102,170). A
            // horizontal bar is handled the same way with the axes swapped.
            SplitContainer sc = (SplitContainer)sender;
            System.Drawing.Rectangle bar = sc.SplitterRectangle;
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.DarkGray))
            {
                if (sc.Orientation == Orientation.Vertical)
                {
                    int x = bar.Left + bar.Width / 2;
                    int y = bar.Top + (bar.Height - gripsize) / 2;
                    e.Graphics.DrawLine(pen, x, y, x, y + gripsize);
                }
                else
                {
                    int x = bar.Left + (bar.Width - gripsize) / 2;
                    int y = bar.Top + bar.Height / 2;
                    e.Graphics.DrawLine(pen, x, y, x + gripsize, y);
                }
            }
        }

        /// <summary>
        /// The splitter under the topic description is drawn as a line across the whole width,
        /// with the grip in its middle.
        /// </summary>
        private void splitContainer5_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle bar = splitContainer5.SplitterRectangle;
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.DarkGray))
            {
                e.Graphics.DrawLine(pen, bar.Left, bar.Top, bar.Right, bar.Top);
            }
            // The grip is then drawn by the shared handler, which reads the orientation from the
            // sender.
            splitContainer_Paint(sender, e);
        }

        private void splitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            SplitContainer sc = (SplitContainer)sender;
            // The cursor shows the drag direction while moving; splitContainer_MouseUp sets it
            // back to the default.
            sc.Cursor = sc.Orientation == Orientation.Vertical ? Cursors.VSplit : Cursors.HSplit;
        }

        /// <summary>
        /// A splitter keeps the focus after it is dragged; it goes back to the wizard's editor.
        /// </summary>
        private void splitContainer_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).Cursor = Cursors.Default;
            ActiveControl = textControlTopic;
        }

        /// <summary>
        /// The wizard's splitter distances are kept, and saved with the settings.
        /// </summary>
        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // All three distances are read, not only the moved splitter's, so the stored values
            // match the current layout; ViewPanelWizard applies them when it builds the view.
            wzsplitdistance_v = splitContainer3.SplitterDistance;
            wzsplitdistance_h = splitContainer4.SplitterDistance;
            wzsplitdistance_h_1 = splitContainer5.SplitterDistance;
            ((SplitContainer)sender).Invalidate();
        }

        /// <summary>
        /// The grips of the inner splitters are drawn again where the panels now end.
        /// </summary>
        private void splitContainer3_Panel1_Resize(object sender, EventArgs e)
        {
            splitContainer4.Invalidate();
        }

        private void panelTopicDescription_Resize(object sender, EventArgs e)
        {
            splitContainer5.Invalidate();
        }
        private void SaveViewMode()
        {
            // SetTemplatesSetting returns the updated settings for currentTemplateId, and the
            // second call is given that result, so both values are kept. basicView is written as
            // the lowercase text true or false.
            wzview = SetTemplatesSetting(currentTemplateId, "wizardview", basicView.ToString().ToLower(), wzview);
            wzview = SetTemplatesSetting(currentTemplateId, "activeribbontab", activeRibbonTab, wzview);
 
        }

        /// <summary>
        /// The view is valid only when basicView matches panelBasic's visibility and exactly one of
        /// panelBasic and panelPro is visible. Example: both panels visible makes it false even
        /// when basicView is true.
        /// </summary>
        private bool ValidateViewMode()
        {
            bool valid = true;
            if (basicView != panelBasic.Visible)
            {
                valid = false;
            }

            if (panelBasic.Visible == panelPro.Visible)
            {
                valid = false;
            }

            return valid;
        }
      #endregion
        #region VIEWTAB
        private void ribBtnDraft_Click(object sender, EventArgs e)
        {
            // Draft keeps only vertical scroll bars and hides the rulers; the view mode itself is
            // set through ShowThumb with PageView, and UpdateViewButtonState then reads the mode
            // back from the control to check the matching button.
            GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            ShowRulers(false);
            ShowThumb(ViewMode.PageView);
            UpdateViewButtonState();

        }
        private void ribBtnPrintLayout_Click(object sender, EventArgs e)
        {
            // Print layout uses Normal view mode with both scroll bars. The rulers are left as
            // they are here, unlike UpdateViewTabControls, which restores them.
            this.GetActiveTextControl().ViewMode = ViewMode.Normal;
            GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
            UpdateViewButtonState();
        }

        private void UpdateViewTabControls()
        {
            // Re-applies the settings of whichever view button is checked. With print layout the
            // ruler comes back only from GetRuleShowStatus, so for any control but textControl1 it
            // stays hidden.
            if (ribBtnDraft.Checked)
            {
                GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                ShowRulers(false);
                ShowThumb(ViewMode.PageView);
            }

            if (ribBtnPrintLayout.Checked)
            {
                this.GetActiveTextControl().ViewMode = ViewMode.Normal;
                GetActiveTextControl().ScrollBars = ScrollBars.Both;
                ShowRulers(GetRuleShowStatus());
            }
                
              
        }

        private void UpdateViewButtonState()
        {
            // Both buttons are cleared first, so a view mode not listed in the switch leaves
            // neither checked.
            ribBtnDraft.Checked = false;
            ribBtnPrintLayout.Checked = false;

            switch (GetActiveTextControl().ViewMode)
            {
                // FullScreen, PageView and Label all count as draft; only Normal counts as print
                // layout.
                case ViewMode.FullScreen:
                case ViewMode.PageView:
                case ViewMode.Label:
                    ribBtnPrintLayout.Checked = false;
                    ribBtnDraft.Checked = true;

                    break;

                case ViewMode.Normal:
                    ribBtnDraft.Checked = false;
                    ribBtnPrintLayout.Checked = true;
                    break;
            }
        }


        private void ribBtnNavigator_Click(object sender, EventArgs e)
        {
            if (!FindOpenForms("frmNavigator"))
            {
                // The navigator form is opened only if no frmNavigator is already open, so
                // repeated clicks do not create a second one.
                ShowNavigatorForm();
            }
        }

        private void ribBtnImageVeiwer_Click(object sender, EventArgs e)
        {
            // Images are refreshed before the viewer opens, so it shows the current set.
            UpdateImages();
            OpenPictureViewer();
        }

        private void ribBtnZoom25_Click(object sender, EventArgs e)
        {
            // Every zoom button follows the same steps: scroll bars off, SetZoom with the button's
            // Value as an integer, then both scroll bars on. The bars end as Both whatever they
            // were, so a draft view with only a vertical bar gains a horizontal one after a zoom.
            // A Value that is not a number makes Convert.ToInt32 throw.
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom25.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
            
        }

        private void ribBtnZoom50_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom50.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        private void ribBtnZoom75_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom75.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        private void ribBtnZoom100_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom100.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
           
        }

        private void ribBtnZoom110_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom110.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        private void ribBtnZoom130_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom130.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        private void ribBtnZoom150_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom150.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        private void ribBtnZoom200_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom200.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }
               
        private void ribBtnZoom300_Click(object sender, EventArgs e)
        {
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.None;
            SetZoom(Convert.ToInt32(ribBtnZoom300.Value));
            this.GetActiveTextControl().ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        private void UpdateZoomState()
        {
            // All drop-down buttons are unchecked, then the first whose Value string equals the
            // control's ZoomFactor as text is checked. Example: ZoomFactor 150 checks a button
            // whose Value is "150"; a zoom such as 120 with no matching button leaves all
            // unchecked.
            foreach (RibbonButton rb in ribBtnZoom.DropDownItems)
                rb.Checked = false;

            foreach (RibbonButton rb in ribBtnZoom.DropDownItems)
            {
                if (this.GetActiveTextControl().ZoomFactor.ToString() == rb.Value)
                {
                    rb.Checked = true;
                    break;
                }
            }
        }

        private void ribBtnZoom_DropDownShowing(object sender, EventArgs e)
        {
            // The check marks are refreshed each time the list opens, so they reflect a zoom
            // changed by other means.
            UpdateZoomState();
        }


        #endregion
        #region SHOW/HIDE
        private void SetTopicsNavigationPanel(bool visible)
        {

        }
        private void ribChkRulers_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Follows the checkbox state, which is bound to the ruler's visibility: a ruler hidden
            // elsewhere (Draft) unchecks the box, and showing it again from here would undo that
            // without end. Then saves the checkbox state for the active control.
            ShowRulers(ribChkRulers.Checked);
            UpdateViewButtonState();
            SaveShowRuleBar();
            

        }

        private void ribChkStatusBar_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            statusBarPanel.Visible = ribChkStatusBar.Checked;
            statusbarpanel = statusBarPanel.Visible;
        }

        private void ribChkThumb_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Here only PageView counts as draft, while UpdateViewButtonState also treats
            // FullScreen and Label as draft; focus then goes back to the editor after the ribbon
            // click.
            ShowThumbInPanel();
            ribBtnDraft.Checked = (this.GetActiveTextControl().ViewMode == ViewMode.PageView);
            ribBtnPrintLayout.Checked = !ribBtnDraft.Checked;
            this.GetActiveTextControl().Focus();
        }

        private void ShowThumbInPanel()
        {
            
            // The box's binding to Panel1.Visible neither writes the panel nor collapses it: the box decides.
            if (ribChkThumb.Checked)
                ShowThumb(ViewMode.PageView);
            else
            {
                // When the thumbnail is turned off, the editor is hidden while its panel collapses
                // and the view switches to Normal, and shown again afterwards.
                this.GetActiveTextControl().Visible = false;
                splitContainer2.Panel1Collapsed = true;
                ShowThumb(ViewMode.Normal);
                this.GetActiveTextControl().Visible = true;
            }
        }
        #endregion
        #region PAGE_LAYOUT
        private void ribBtnPortrait_Click(object sender, EventArgs e)
        {
            try
            {
                // Orientation applies to the section format of the current selection; an exception
                // from the text control is shown as a warning, and the button states are then not
                // refreshed.
                GetActiveTextControl().Selection.SectionFormat.Landscape = false;
                UpdateOrietationState();
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ribBtnLandscape_Click(object sender, EventArgs e)
        {
            try
            {
                GetActiveTextControl().Selection.SectionFormat.Landscape = true;
                UpdateOrietationState();
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void ribBtnOrientation_DropDownShowing(object sender, EventArgs e)
        {
            UpdateOrietationState();
        }

        private void UpdateOrietationState()
        {
            // The two buttons always end opposite: landscape follows the selection's section
            // format and portrait is its inverse.
            ribBtnLandscape.Checked = GetActiveTextControl().Selection.SectionFormat.Landscape;
            ribBtnPortrait.Checked = !ribBtnLandscape.Checked;

        }
        #endregion
        #region SHOWRULEBAR
        private void SaveShowRuleBar()
        {
            // For textControl1 the checkbox state goes to showrulebarisq, the flag
            // GetRuleShowStatus reads back.
            switch (this.GetActiveTextControl().Name)
            {
                case "textControl1":
                    showrulebarisq = ribChkRulers.Checked;
                    break;
                // Any other control keeps its checkbox state in the topic flag.
                default:
                    showrulebartopic = ribChkRulers.Checked;
                    break;
            }

        }

        /// <summary>
        /// Only textControl1's saved ruler setting is read here. Every other control reports false.
        /// </summary>
        private bool GetRuleShowStatus()
        {
            bool show = false;
            switch (this.GetActiveTextControl().Name)
            {
                case "textControl1":
                    show = showrulebarisq;
                    break;
            }
            return show;
        }
        #endregion
        #region SPELLING
        private void ribChkSpelling_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Turning spelling on also clears the ignored-words list, so words ignored before it
            // was turned off are flagged again; turning it off disables the check button and
            // as-you-type checking.
            spelling = ribChkSpelling.Checked;
            ribBtnSpelling.Enabled = spelling;
            rapidSpellDialog1.CheckAsYouType = spelling;
            if(spelling)
              rapidSpellDialog1.ResetIgnoredWords();
        }

        private void ribBtnSpelling_Click(object sender, EventArgs e)
        {
            rapidSpellDialog1.Check();
        }

        private void InitSpelling()
        {
            // All registered components are removed before textControl1 and textControlTopic are
            // added, so calling this again does not register either twice.
            rapidSpellDialog1.ShowSuggestionsContextMenu = false;
            ribBtnSpelling.Enabled = spelling;
            rapidSpellDialog1.RemoveAllTextComponents();
            rapidSpellDialog1.AddTextComponent(textControl1);
            rapidSpellDialog1.AddTextComponent(textControlTopic);

            rapidSpellDialog1.CheckAsYouType = spelling;

        }

        #endregion
        #region CHATGPT
        private void chat_RequestStarted(object sender, EventArgs e)
        {
            try
            {
                // The key lookup throws if PromptID is not in the loaded dictionary. The catch
                // then shows the error, and the request setup is skipped.
                PromptSettings settings = settingsDictionary[chat.PromptID];
                SetPromptSettings(settings);
                // The request text is a literal {} followed by the trimmed text of textControl1,
                // whichever editor is active. Example: a document text of "  abc " gives "{}abc".
                chat.RawText = $"{{}}{textControl1.Text.Trim()}";

            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
           
        }

        private void chat_OpenAIResponseDocumentHtmlHyperlinkClicked(object sender, HtmlElementEventArgs e)
        {
            // The link is taken from the sender's string form. Links containing file: open in a
            // new browser-form window; any other link goes to OpenHyperLink.
            string lnk = sender.ToString();


            RedirectHtmlArg args = new RedirectHtmlArg();
            if (lnk.Contains("file:"))
            {
                args.NewWindow = true;
                args.ToUrl = lnk;
                OpenUrlInBrowserForm(sender, args);
            }
            else
            {
                OpenHyperLink(lnk);
            }
        }

        private void chat_OpenAISettingsSaved(object sender, Id.TRIZ.OpenAIChat.OpenAIChatEventArgs e)
        {
            // These fields are what InitChat passes to the OpenAIChat constructor, and the RAG and
            // history values are what ShowChat hands over, so they take effect on the next chat
            // built or shown.
            aiuserid = e.AIUserid;
            airandom = e.AIRandom;
            aitop = e.AITop;
            aimaxtokens = e.AIMaxtokens;
            aimodel = e.AIModel;
            aieffort = e.AIEffort;
            aiRagMaxDocuments = e.AIRAGMaxDocuments;
            chatBrowserHistory = e.BrowserHistory;


        }


        private void chat_OpenAIChatSettigsKeyChanged(object sender, Id.TRIZ.OpenAIChat.OpenAIChatEventArgs e)
        {
            // A non-empty key is stored on the chat, written encrypted to the registry, and the
            // chat is then closed, rebuilt by InitChat and shown again, so the new instance is
            // built with that key. An empty key changes nothing and shows a message from a topmost
            // owner form.
            if (e.APIKey != "")
            {
                apikey = e.APIKey;
                chat.APIKey = e.APIKey;
                
                SetRegestryKeyValue(apiReg, "Key", Encrypt(apikey));

                chat.CloseForm();
                InitChat();
                ShowChat();


            }
            else
            {
                using (Form owner = new Form() { TopMost = true })
                {
                    MessageBox.Show(owner, "The key value cannot be empty");
                }
            }
        }

        private void  ribBtnChat_Click(object sender, EventArgs e)
        {
            // A new chat object is built only when no frmChatGPT form is open; while one is open
            // the click does nothing.
            if(!FindOpenForms("frmChatGPT"))
            {
                InitChat(); 
                ShowChat();
            }
        }

        private void ShowChatForm(string txt)
        {
                // An empty text opens the form without preset text.
                if (txt.Length > 0)
                {
                    chat.ShowForm(txt);
                }
                else
                {
                    chat.ShowForm();
                }

            // The model lists are bound only after the chat reports ready, waiting in place until
            // IsReady returns true.
            while(!chat.IsReady())
            {}
            
            chat.SetAIModelsDataBindig();
            chat.SetAIModels();
        }
        private void ShowChat()
        {
            string text = "";
            chat.InitSearcher(searchIndex, searchRootDir, searchExcludeDir);
            chat.AIRagMaxDocuments = aiRagMaxDocuments;
            chat.AIRagShow = aiRagShow;
            chat.AIModeslQuick = aiModels1;
            chat.AIModelsReasoning = aiModels2;
            chat.BrowserHistory = chatBrowserHistory;

            // Only a non-empty selection is sent as preset text. When the field from GetItem() is
            // a direction field, numbering is removed with GetNoNumberingPlainText first; the
            // result is trimmed before the form opens.
            if (this.GetActiveTextControl().Selection.Length > 0)
            {
                text = this.GetActiveTextControl().Selection.Text;
                TextField tf = this.GetActiveTextControl().TextFields.GetItem();
                if(tf != null)
                {
                    string tfType = GetTextFieldType(tf);
                    if (tfType == directionAttrValue) 
                    {
                        text = GetNoNumberingPlainText(text);
                    }
                }

            }

            ShowChatForm(text.Trim());
        }
        private void InitChat()
        {
            // Each call replaces chat with a new instance built from the stored settings, with the
            // product name passed upper-cased.
            chat = new Id.TRIZ.OpenAIChat.OpenAIChat(apikey, aiuserid, airandom, aimaxtokens, aimodel, aitop, aieffort, currentTemplateTabProduct.ToUpper());
            
            //AI

            chat.OpenAIChatSettigsKeyChanged += new Id.TRIZ.OpenAIChat.OpenAIChatEventHandler(chat_OpenAIChatSettigsKeyChanged);
            // Handlers are attached to this new instance; the key-change handler rebuilds through
            // this method, so each rebuild attaches a fresh set.
            chat.OpenAISettingsSaved += new Id.TRIZ.OpenAIChat.OpenAISettingsSavedEventHandler(chat_OpenAISettingsSaved);

            chat.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
            chat.RequestStarted += new EventHandler(chat_RequestStarted);

            chat.OpenAIResponseDocumentHtmlHyperlinkClicked += new Id.TRIZ.OpenAIChat.OpenAIHtmlElementHandler(chat_OpenAIResponseDocumentHtmlHyperlinkClicked);


            // The prompt table is reloaded on each call, and chat_RequestStarted looks up
            // chat.PromptID in it. Errors reading or parsing the file are not caught here and
            // reach the caller.
            settingsDictionary = LoadPromptSettingsFromFile(filePromptsPath);
        }
        private void SetPromptSettings(PromptSettings settings)
        {
            
            chat.TitleAnswer = settings.TitleAnswer;
            chat.TitleQuestion = settings.TitleQuestion;
            chat.TitleDocuments = settings.TitleDocuments;
            chat.SystemRoleInstruction = settings.SystemRoleInstruction;

            chat.UserRoleInstruction = settings.UserRoleInstruction;
            chat.AssistantRoleInstruction = settings.AssistantRoleInstruction;

        }

        public static Dictionary<string, PromptSettings> LoadPromptSettingsFromFile(string filePath)
        {

            // The file holds one JSON object whose property names become the dictionary keys, each
            // mapped to a PromptSettings. File.ReadAllText throws if the file is missing, and the
            // content is echoed to the console before it is parsed.
            string content = File.ReadAllText(filePath);

            Console.WriteLine("Содержимое JSON-файла:");
            Console.WriteLine(content);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, PromptSettings>>(content);
            
        }
        #endregion

        #region ZoomButtons
        private void ZoomButtonsIntEvents()
        {
            // Both zoom shapes get the hand cursor on move and the same mouse-down and mouse-up
            // handlers; only zoomMinus1 resets the cursor on Leave.
            zoomPlus1.MouseDown += new MouseEventHandler(zoomShape_MouseDown);
            zoomPlus1.MouseMove += new MouseEventHandler(zoomButton_MouseMove);

            zoomMinus1.MouseMove += new MouseEventHandler(zoomButton_MouseMove);
            zoomMinus1.MouseDown += new MouseEventHandler(zoomShape_MouseDown);

            zoomPlus1.MouseUp += new MouseEventHandler(zoomShape_MouseUp);

            zoomMinus1.MouseUp += new MouseEventHandler(zoomShape_MouseUp);
            zoomMinus1.Leave += new EventHandler(zoomButton_Leave);
        }
        private void zoomButton_Leave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;

        }

        private void zoomButton_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }


        private void zoomShape_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press removes textControl1's scroll bars; other buttons leave them.
            if (e.Button == MouseButtons.Left)
                this.textControl1.ScrollBars = System.Windows.Forms.ScrollBars.None;
        }
        #endregion
        #region HELPERS

        /// <summary>
        /// Returns divisible by @d number greater or smaller than @i
        /// </summary>
        private int GetNumber(int i, int d)
        {
            int r;


            // For a positive i that is not a multiple of d, a positive d gives the next multiple
            // above and a negative d the one below. Example: i 7, d 5 gives 1*5+5 = 10; i 7, d -5
            // gives (-1)*(-5) = 5. A d of zero throws DivideByZeroException.
            if (i % d != 0)
            {
                if (d > 0)
                {
                    r = (i / d) * d + d;
                }
                else
                {
                    r = (i / d) * d;
                }

            }
            else
            {
                // An exact multiple moves by d itself. Example: i 10, d 5 gives 15; i 10, d -5
                // gives 5.
                r = i + d;
            }

            return r;
        }

        #endregion
    }
}
