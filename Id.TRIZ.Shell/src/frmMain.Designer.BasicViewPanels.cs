/*
 * Builds the content area of the main ribbon window: the case-study split view, the menu of five
 * tiles that each pair a picture button with a link, the info text control and the blue header
 * strip, and then the form's own properties and event hooks. One ComponentResourceManager, keyed
 * on frmMain, feeds every control its stored layout values, and explicit assignments fill in
 * colours, images and names. The method ends by re-enabling layout across the whole control tree,
 * ending with the form itself. It must run once, after every control it touches exists, because it
 * only configures and attaches controls and never creates them.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Drawing.Imaging;
using TXTextControl;
using System.Windows.Forms;
using System.IO.Compression;
using Id.Core.HelpContext;
using Id.Core.ColorPicker;
using Id.Core.ImageViewer;
using System.Runtime.InteropServices.ComTypes;
using System.Management;
using Id.Core.LicenseCrypt;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Id.Core.LiteBrowser;
using Id.TRIZ.OpenAIChat;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
    {
        private void InitializeBasicViewPanels()
        {

            // The manager reads the resources embedded for the frmMain type, so every
            // ApplyResources call below looks up keys named after the control, and "$this"
            // addresses the form itself.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            // Only the look and name of lblTopicDescription are set here; it is not added to any
            // container in this method.
            lblTopicDescription.FlatStyle = FlatStyle.Flat;
            lblTopicDescription.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.lblTopicDescription.Name = "lblTopicDescription";
            // BackColor is set before ApplyResources, so if the resources also store a BackColor
            // for splitContainer3, the stored value replaces White; the same order applies to
            // rtfCaseStudy, textControlInfo and lblISQHeader.
            this.splitContainer3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            // The handler is attached with +=, so calling this method a second time would make
            // splitContainer3_Panel1_Resize run twice for each resize of the left pane.
            this.splitContainer3.Panel1.Resize += new System.EventHandler(this.splitContainer3_Panel1_Resize);
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer3.Panel2.Controls.Add(this.rtfCaseStudy);
            this.splitContainer3.Panel2.Controls.Add(this.lblStudyHeader);
            // Removing splitContainer3 from the tab order means keyboard Tab moves between its
            // child controls and never stops on the splitter itself.
            this.splitContainer3.TabStop = false;
            // 
            // rtfCaseStudy
            // 
            this.rtfCaseStudy.BackColor = System.Drawing.Color.White;
            // rtfCaseStudy is a borderless, read-only white box, so the case study looks like part
            // of the page and the user cannot edit it.
            this.rtfCaseStudy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtfCaseStudy, "rtfCaseStudy");
            this.rtfCaseStudy.Name = "rtfCaseStudy";
            this.rtfCaseStudy.ReadOnly = true;
            // 
            // lblStudyHeader
            // 
            resources.ApplyResources(this.lblStudyHeader, "lblStudyHeader");
            this.lblStudyHeader.BackColor = System.Drawing.Color.White;
            this.lblStudyHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // The DodgerBlue header text matches the link colour used by every tile in the menu
            // below.
            this.lblStudyHeader.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblStudyHeader.Name = "lblStudyHeader";
            // 
            // panISQMenu
            // 
            this.panISQMenu.BackColor = System.Drawing.Color.White;
            // If these tiles are docked by their stored layout, the add order sets their z-order,
            // and controls added earlier are docked last; reordering these five calls could then
            // change where each tile appears.
            this.panISQMenu.Controls.Add(this.panISQAI);
            this.panISQMenu.Controls.Add(this.panISQPF);
            this.panISQMenu.Controls.Add(this.panISQReview);
            this.panISQMenu.Controls.Add(this.panISQHelp);
            this.panISQMenu.Controls.Add(this.panISQIdea); 
            resources.ApplyResources(this.panISQMenu, "panISQMenu");
            this.panISQMenu.Name = "panISQMenu";
            // 
            // panISQAI
            // 
            resources.ApplyResources(this.panISQAI, "panISQAI");
            // Each tile follows the same pattern: a GhostWhite panel holding a picture button and
            // a DodgerBlue link label, so a new tile should copy this block with its own resource
            // keys.
            this.panISQAI.BackColor = System.Drawing.Color.GhostWhite;
            this.panISQAI.Controls.Add(this.btnAI);
            this.panISQAI.Controls.Add(this.lnkAI);
            this.panISQAI.Name = "panISQAI"; 
            resources.ApplyResources(this.btnAI, "btnAI");
            this.btnAI.BackgroundImage = global::Id.TRIZ.Shell.Properties.Resources.chatgpt32;
            // With no border, and with White for the hover and pressed colours, the picture button
            // gives no visual change on mouse over; these FlatAppearance values take effect only
            // when the button's FlatStyle is Flat, which this method does not set.
            this.btnAI.FlatAppearance.BorderSize = 0;
            this.btnAI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAI.Name = "btnAI";
            this.btnAI.UseVisualStyleBackColor = true; 
            resources.ApplyResources(this.lnkAI, "lnkAI");
            this.lnkAI.BackColor = System.Drawing.Color.Transparent; 
            this.lnkAI.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkAI.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkAI.Name = "lnkAI";
            // TabStop true puts the link label in the keyboard tab order, so the tiles can be
            // reached without a mouse.
            this.lnkAI.TabStop = true; 
            ////////////////////////////////////////////////////////////////////////////////////////// 
            // panISQPF
            // 
            resources.ApplyResources(this.panISQPF, "panISQPF");
            this.panISQPF.BackColor = System.Drawing.Color.GhostWhite;
            this.panISQPF.Controls.Add(this.btnPF);
            this.panISQPF.Controls.Add(this.lnkPFOpen);
            // The PF tile is the only one with four children: besides its picture button and main
            // link it also holds an open link and a list button.
            this.panISQPF.Controls.Add(this.btnListPF);
            this.panISQPF.Controls.Add(this.lnkPF);
            this.panISQPF.Name = "panISQPF"; 
            resources.ApplyResources(this.btnPF, "btnPF");
            this.btnPF.BackgroundImage = global::Id.TRIZ.Shell.Properties.Resources.pf;
            this.btnPF.FlatAppearance.BorderSize = 0;
            this.btnPF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnPF.Name = "btnPF";
            this.btnPF.UseVisualStyleBackColor = true;

            // 
            // lnkPFOpen
            // 
            resources.ApplyResources(this.lnkPFOpen, "lnkPFOpen");
            this.lnkPFOpen.BackColor = System.Drawing.Color.Transparent;
            this.lnkPFOpen.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkPFOpen.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkPFOpen.Name = "lnkPFOpen";
            this.lnkPFOpen.TabStop = true;
            // 
            // btnListPF
            // 
            resources.ApplyResources(this.btnListPF, "btnListPF");
            this.btnListPF.BackColor = System.Drawing.Color.Transparent;
            this.btnListPF.FlatAppearance.BorderSize = 0;
            this.btnListPF.ForeColor = System.Drawing.Color.White;
            // Unlike the other buttons, btnListPF uses Image rather than BackgroundImage, so the
            // sort-down arrow is drawn at its own size and is not stretched or tiled to fill the
            // button.
            this.btnListPF.Image = global::Id.TRIZ.Shell.Properties.Resources.sortdown24;
            this.btnListPF.Name = "btnListPF";
            this.btnListPF.UseVisualStyleBackColor = true;
            // 
            // lnkPF
            // 
            resources.ApplyResources(this.lnkPF, "lnkPF");
            this.lnkPF.BackColor = System.Drawing.Color.Transparent;
            this.lnkPF.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkPF.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkPF.Name = "lnkPF";
            this.lnkPF.TabStop = true;
            
            ////////////////////////////////////////////////////////////////////////////////////////// 
            // panISQReview
            // 
            resources.ApplyResources(this.panISQReview, "panISQReview");
            this.panISQReview.BackColor = System.Drawing.Color.GhostWhite;
            // The review tile attaches btnISQReview and linkReview, named differently from the
            // btn/lnk pairs of the other tiles, which matters when searching for its handlers.
            this.panISQReview.Controls.Add(this.btnISQReview);
            this.panISQReview.Controls.Add(this.linkReview);
            this.panISQReview.Name = "panISQReview";
            // 
            // btnISQReview
            // 
            resources.ApplyResources(this.btnISQReview, "btnISQReview");
            this.btnISQReview.BackgroundImage = global::Id.TRIZ.Shell.Properties.Resources.tick;
            this.btnISQReview.FlatAppearance.BorderSize = 0;
            this.btnISQReview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnISQReview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnISQReview.Name = "btnISQReview";
            this.btnISQReview.UseVisualStyleBackColor = true;

            // 
            // linkReview
            // 
            resources.ApplyResources(this.linkReview, "linkReview");
            this.linkReview.BackColor = System.Drawing.Color.Transparent;
            this.linkReview.ForeColor = System.Drawing.Color.DodgerBlue;
            this.linkReview.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkReview.Name = "linkReview";
            this.linkReview.TabStop = true;
            ////////////////////////////////////////////////////////////////////////////////////////// 
            // panISQHelp
            // 
            resources.ApplyResources(this.panISQHelp, "panISQHelp");
            this.panISQHelp.BackColor = System.Drawing.Color.GhostWhite;
            this.panISQHelp.Controls.Add(this.btnHelp);
            this.panISQHelp.Controls.Add(this.lnkHelp);
            this.panISQHelp.Name = "panISQHelp";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BackgroundImage = global::Id.TRIZ.Shell.Properties.Resources.help1;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnHelp.Name = "btnHelp";
            // btnHelp and lnkHelp carry the same Tag value, so any code that branches on Tag
            // treats the help button and the help link alike; both strings must change together.
            this.btnHelp.Tag = "wzsaq"; 
            this.btnHelp.UseVisualStyleBackColor = true;

            // 
            // lnkHelp
            // 
            resources.ApplyResources(this.lnkHelp, "lnkHelp");
            this.lnkHelp.BackColor = System.Drawing.Color.Transparent;
            this.lnkHelp.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkHelp.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Tag = "wzsaq"; 
            ////////////////////////////////////////////////////////////////////////////////////////// 
            resources.ApplyResources(this.panISQIdea, "panISQIdea");
            this.panISQIdea.BackColor = System.Drawing.Color.GhostWhite;
            this.panISQIdea.Controls.Add(this.btnIdea);
            this.panISQIdea.Controls.Add(this.lnkIdea);
            this.panISQIdea.Name = "panISQIdea";
            // 
            // btnIdea
            // 
            resources.ApplyResources(this.btnIdea, "btnIdea");
            // ApplyResources runs before the image assignment here, so the ibsisq1 resource image
            // always wins over any background image stored for btnIdea.
            this.btnIdea.BackgroundImage = global::Id.TRIZ.Shell.Properties.Resources.ibsisq1;
            
            this.btnIdea.FlatAppearance.BorderSize = 0;
            this.btnIdea.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnIdea.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnIdea.Name = "btnIdea";
            this.btnIdea.UseVisualStyleBackColor = true;

            // lnkIdea
            // 
            resources.ApplyResources(this.lnkIdea, "lnkIdea");
            this.lnkIdea.BackColor = System.Drawing.Color.Transparent;
            this.lnkIdea.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkIdea.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkIdea.Name = "lnkIdea";
            this.lnkIdea.TabStop = true;
            // 
            // textControlInfo
            // 
            this.textControlInfo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textControlInfo, "textControlInfo");
            // HideSelection false keeps the selected text highlighted in textControlInfo even
            // after focus moves to another control.
            this.textControlInfo.HideSelection = false;
            this.textControlInfo.Name = "textControlInfo";
            // With scroll bars turned off, any content taller than the control's stored size is
            // cut off unless other code resizes the control or scrolls it.
            this.textControlInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textControlInfo.Tag = "";
            this.textControlInfo.TextBackColor = Color.White;
            // PageView makes the TX Text Control lay the info text out as pages, not as one
            // continuous flow, which is why the background colours above are set to White to
            // match.
            this.textControlInfo.ViewMode = ViewMode.PageView; 
            ///////////////////////////////
            // panBasicHeader
            // 
            resources.ApplyResources(this.panBasicHeader, "panBasicHeader");
            // The header strip is DodgerBlue with WhiteSmoke text, the reverse of the tile links,
            // and lblISQHeader is transparent so the strip's colour shows through.
            this.panBasicHeader.BackColor = System.Drawing.Color.DodgerBlue;
            this.panBasicHeader.Controls.Add(this.lblISQHeader);
            this.panBasicHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panBasicHeader.Name = "panBasicHeader"; 
            // 
            // lblISQHeader
            // 
            this.lblISQHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblISQHeader, "lblISQHeader");
            this.lblISQHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblISQHeader.Name = "lblISQHeader"; 
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            // The "$this" key applies the form's stored size, text and other resource values, so
            // form properties set after this line replace any stored values for the same
            // properties.
            resources.ApplyResources(this, "$this");
            // Font scaling resizes the child controls in proportion to the system font, so the
            // stored pixel sizes from the resources are a baseline and not fixed values.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            // As with the tiles, if these top-level children are docked, the add order decides
            // docking priority: panelBasic, added first, sits on top of the z-order and takes
            // whatever space the ribbon and other docked panels leave.
            this.Controls.Add(this.panelBasic);
            this.Controls.Add(this.panBasicFooter);
            this.Controls.Add(this.panelReview);
            this.Controls.Add(this.panelPro);
            this.Controls.Add(this.tableInfoPanel);
            this.Controls.Add(this.ribbon1);
            this.Controls.Add(this.colorPicker1);
            this.Controls.Add(this.cmbFontName);
            this.Controls.Add(this.cmbFontSize);
            this.Controls.Add(this.lstBoxFontName);
            this.Controls.Add(this.textControl2);
            this.Name = "frmMain";
            // With Opacity at zero the window exists and receives Load and Shown while drawing
            // nothing, so it stays invisible until some code raises Opacity.
            this.Opacity = 0D; //숨기기
            this.Tag = "rib";
            // All six form handlers are attached here and not in the constructor, so none of them
            // fires for anything that happens before this method runs.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new EventHandler(this.frmMain_Load);
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.Move += new EventHandler(this.frmMain_Move);
            this.Resize += new EventHandler(this.frmMain_Resize);
            // ResumeLayout(false) turns layout logic back on without running a layout pass right
            // away; the PerformLayout that follows forces the pass for containers whose children
            // need to be placed at once.
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.panISQTextFormatBar1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelTools.ResumeLayout(false);
            this.tabTools.ResumeLayout(false);
            this.tabPageThumb.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tsISQNavigator.ResumeLayout(false);
            this.tsISQNavigator.PerformLayout();
            this.statusBarPanel.ResumeLayout(false);
            this.panelZoom.ResumeLayout(false);
            this.panelZoom.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ContextMenu_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ContextMenu_Text.ResumeLayout(false);
            this.ContextMenu_TextFrames.ResumeLayout(false);
            this.ContextMenu_Images.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRibbonMin)).EndInit();
            this.tableInfoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUserGuide)).EndInit();
            this.panelPro.ResumeLayout(false);
            this.panBasicFooter.ResumeLayout(false);
            this.panBasicFooter.PerformLayout();
            this.panelReview.ResumeLayout(false);
            this.panelReview.PerformLayout();
            this.panReviewHeader.ResumeLayout(false);
            this.panelBasic.ResumeLayout(false);
            this.panelBasic.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.panelTopicDescription.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.panISQMenu.ResumeLayout(false);
            this.panISQMenu.PerformLayout();
            this.panISQAI.ResumeLayout(false);
            this.panISQAI.PerformLayout();
            this.panISQPF.ResumeLayout(false);
            this.panISQPF.PerformLayout();
            this.panISQReview.ResumeLayout(false);
            this.panISQReview.PerformLayout();
            this.panISQHelp.ResumeLayout(false);
            this.panISQHelp.PerformLayout();
            this.panISQIdea.ResumeLayout(false);
            this.panISQIdea.PerformLayout();
            this.panBasicHeader.ResumeLayout(false);
            // The form's own layout resumes last, after every child container, so the single
            // layout pass it triggers later sees every panel and tile already configured.
            this.ResumeLayout(false);

        }
    }
}
