/*
 * Builds part of the main form's ribbon and its basic and pro views at run time: the table
 * commands, the contextual object and wizard tabs, the font boxes, the info buttons, the footer
 * and panelReview layouts, and the spell-check dialog. Every control goes through the same
 * sequence. Images and localized properties come from frmMain's resources through one
 * ComponentResourceManager, child items are added in the order they must appear, and then handler
 * methods of frmMain defined elsewhere are attached. Each control here is a form field and must
 * already be constructed before this runs. The method must run only once, because each call
 * attaches every event handler again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Resources;
using System.ComponentModel.Design;

using TXTextControl;
using TXTextControl.DocumentServer;
using Keyoti.RapidSpell;

using Id.Core.LiteBrowser;
using Id.Core.HtmlEventHandler;
using Id.Core.ImageViewer;
using Id.Core.HyperLinkTextField;
using Id.Core.ColorPicker;
using Id.Core.BaseTextField;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.IdeaTextField;
using Id.Core.DirectionTextField;
using Id.Core.IsqTextField;
using Id.Core.FileHandler;
using Id.Core.HelpContext;
using Id.Core.DiagramTextField;
using Id.Core.Thumb;
using Id.Core.UpdateManager;

using Id.TRIZ.IspProject;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.OpenAIChat;

using Id.TRIZ.Shell;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        #region Privates

        /// <summary>
        /// Configures and wires the controls described above. Every field it touches is
        /// dereferenced, so a field still holding null makes the first access throw
        /// NullReferenceException and leaves the rest unconfigured. Calling it twice would
        /// subscribe each handler a second time, so one click would run that handler twice.
        /// </summary>
        private void InitializeTableTabAndBasicView()
        {
            // One resource manager serves the whole method. It reads frmMain's resources for the
            // current UI culture and falls back to the neutral resources when a culture has no
            // entry. GetObject returns null when a key is not present, so the casts to Image pass
            // null through and that button simply shows no image. A key that holds an object of
            // another type would throw InvalidCastException instead.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            // Each ribbon button follows four steps: large Image, SmallImage, ApplyResources, then
            // its handler. ApplyResources finds every resource named
            // "ribBtnDeleteWholeColumn.<Property>" and copies it onto the matching property by
            // reflection, which is why it also works on ribbon items that are not Controls. A
            // property set after this call overrides the resource value, and a property set before
            // it can be replaced by one.
            ribBtnDeleteWholeColumn.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteWholeColumn.Image")));
            ribBtnDeleteWholeColumn.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteWholeColumn.SmallImage")));
            resources.ApplyResources(ribBtnDeleteWholeColumn, "ribBtnDeleteWholeColumn");
            // Clicking runs ribBtnDeleteWholeColumn_Click. Unlike the three delete buttons that
            // follow, this one gets no DropDownArrowDirection, so it keeps the ribbon's default.
            this.ribBtnDeleteWholeColumn.Click += new System.EventHandler(this.ribBtnDeleteWholeColumn_Click);
            // The columns, rows and table delete buttons all set DropDownArrowDirection to Left.
            // Items placed inside the split-table, diagram and topic drop-downs further down get
            // the same value.
            ribBtnDeleteColumns.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnDeleteColumns.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteColumns.Image")));
            ribBtnDeleteColumns.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteColumns.SmallImage")));
            resources.ApplyResources(ribBtnDeleteColumns, "ribBtnDeleteColumns");
            this.ribBtnDeleteColumns.Click += new System.EventHandler(this.ribBtnDeleteColumns_Click);
            ribBtnDeleteRows.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnDeleteRows.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteRows.Image")));
            ribBtnDeleteRows.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteRows.SmallImage")));
            resources.ApplyResources(ribBtnDeleteRows, "ribBtnDeleteRows");
            this.ribBtnDeleteRows.Click += new System.EventHandler(this.ribBtnDeleteRows_Click);
            ribBtnDeleteTable.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnDeleteTable.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteTable.Image")));
            ribBtnDeleteTable.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteTable.SmallImage")));
            resources.ApplyResources(ribBtnDeleteTable, "ribBtnDeleteTable");
            this.ribBtnDeleteTable.Click += new System.EventHandler(this.ribBtnDeleteTable_Click);
            ribBtnRowInsertAbove.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnRowInsertAbove.Image")));
            ribBtnRowInsertAbove.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnRowInsertAbove.SmallImage")));
            resources.ApplyResources(ribBtnRowInsertAbove, "ribBtnRowInsertAbove");
            this.ribBtnRowInsertAbove.Click += new System.EventHandler(this.ribBtnRowInsertAbove_Click);
            // The resource keys are built from the field name, so "ribBtnRowBelow.Image" and
            // "ribBtnRowBelow.SmallImage" must keep matching it. If the field is renamed but the
            // resource entries are not, GetObject returns null and the button loses its images
            // without any error.
            ribBtnRowBelow.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnRowBelow.Image")));
            ribBtnRowBelow.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnRowBelow.SmallImage")));
            resources.ApplyResources(ribBtnRowBelow, "ribBtnRowBelow");
            this.ribBtnRowBelow.Click += new System.EventHandler(this.ribBtnRowBelow_Click);
            ribBtnColInsertLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnColInsertLeft.Image")));
            ribBtnColInsertLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnColInsertLeft.SmallImage")));
            resources.ApplyResources(ribBtnColInsertLeft, "ribBtnColInsertLeft");
            this.ribBtnColInsertLeft.Click += new System.EventHandler(this.ribBtnColInsertLeft_Click);
            ribBtnColInsertRight.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnColInsertRight.Image")));
            ribBtnColInsertRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnColInsertRight.SmallImage")));
            resources.ApplyResources(ribBtnColInsertRight, "ribBtnColInsertRight");
            this.ribBtnColInsertRight.Click += new System.EventHandler(this.ribBtnColInsertRight_Click);
            // ButtonMoreVisible false hides the panel's more button. The buttons are added before
            // they are configured. That works because Add stores references, so the later
            // assignments change the same objects already in the panel. The Add order, merge then
            // split cells then split table, is the order the panel shows them.
            ribPanelMerge.ButtonMoreVisible = false;
            ribPanelMerge.Items.Add(ribBtmMergeCells);
            ribPanelMerge.Items.Add(ribBtnSplitCells);
            ribPanelMerge.Items.Add(ribBtnSplitTable);
            // The panel is localized after its items are added. The resource pass only sets
            // properties named in the "ribPanelMerge.<Property>" entries and does not touch the
            // Items collection.
            resources.ApplyResources(this.ribPanelMerge, "ribPanelMerge");
            // ribBtmMergeCells is spelled with "Btm", and its resource keys and handler use the
            // same spelling. All three must change together if the name is ever changed.
            ribBtmMergeCells.Image = ((System.Drawing.Image)(resources.GetObject("ribBtmMergeCells.Image")));
            ribBtmMergeCells.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtmMergeCells.SmallImage")));
            resources.ApplyResources(ribBtmMergeCells, "ribBtmMergeCells");
            this.ribBtmMergeCells.Click += new System.EventHandler(this.ribBtmMergeCells_Click);
            ribBtnSplitCells.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSplitCells.Image")));
            ribBtnSplitCells.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSplitCells.SmallImage")));
            resources.ApplyResources(ribBtnSplitCells, "ribBtnSplitCells");
            this.ribBtnSplitCells.Click += new System.EventHandler(this.ribBtnSplitCells_Click);
            // ribBtnSplitTable becomes a DropDown-style button that holds two items and gets no
            // Click handler. The split actions therefore run only from ribBtnSplitTableAbove_Click
            // and ribBtnSpliTableBelow_Click. The Add order puts "above" first in the list.
            ribBtnSplitTable.DropDownItems.Add(ribBtnSplitTableAbove);
            ribBtnSplitTable.DropDownItems.Add(ribBtnSpliTableBelow);
            ribBtnSplitTable.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSplitTable.Image")));
            ribBtnSplitTable.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSplitTable.SmallImage")));
            ribBtnSplitTable.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            resources.ApplyResources(ribBtnSplitTable, "ribBtnSplitTable");
            ribBtnSplitTableAbove.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnSplitTableAbove.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSplitTableAbove.Image")));
            ribBtnSplitTableAbove.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSplitTableAbove.SmallImage")));
            resources.ApplyResources(ribBtnSplitTableAbove, "ribBtnSplitTableAbove");
            this.ribBtnSplitTableAbove.Click += new System.EventHandler(this.ribBtnSplitTableAbove_Click);
            // ribBtnSpliTableBelow keeps this exact spelling in its field, its resource keys and
            // its handler name. Its keys are looked up as "ribBtnSpliTableBelow.Image" and
            // "ribBtnSpliTableBelow.SmallImage".
            ribBtnSpliTableBelow.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnSpliTableBelow.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSpliTableBelow.Image")));
            ribBtnSpliTableBelow.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSpliTableBelow.SmallImage")));
            resources.ApplyResources(ribBtnSpliTableBelow, "ribBtnSpliTableBelow");
            this.ribBtnSpliTableBelow.Click += new System.EventHandler(this.ribBtnSpliTableBelow_Click);
            // The alignment panel holds three groups, one per vertical position: top, middle,
            // bottom. Each group holds four horizontal choices: left, center, right, justified.
            // That gives 3 × 4 = 12 buttons, each wired to its own handler. The groups are added
            // in top-middle-bottom order, and each group's buttons in left-center-right-justified
            // order.
            ribPanelAlignment.ButtonMoreVisible = false;
            ribPanelAlignment.Items.Add(ribGroupAlignTop);
            ribPanelAlignment.Items.Add(ribGroupAlignMiddle);
            ribPanelAlignment.Items.Add(ribGroupAlignBottom);
            resources.ApplyResources(this.ribPanelAlignment, "ribPanelAlignment");
            // DrawBackground false is set on all three alignment groups, so none of them paints
            // its own background behind its buttons.
            ribGroupAlignTop.DrawBackground = false;
            ribGroupAlignTop.Items.Add(ribBtnAlignTopLeft);
            ribGroupAlignTop.Items.Add(ribBtnAlignTopCenter);
            ribGroupAlignTop.Items.Add(ribBtnAlignTopRight);
            ribGroupAlignTop.Items.Add(ribBtnAlignTopJustified);
            resources.ApplyResources(ribGroupAlignTop, "ribGroupAlignTop");
            ribBtnAlignTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopLeft.Image")));
            // MaxSizeMode Compact caps the button at the compact size even when the panel has room
            // for more. All twelve alignment buttons share this cap, so they stay the same size as
            // each other.
            ribBtnAlignTopLeft.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignTopLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopLeft.SmallImage")));
            resources.ApplyResources(ribBtnAlignTopLeft, "ribBtnAlignTopLeft");
            this.ribBtnAlignTopLeft.Click += new System.EventHandler(this.ribBtnAlignTopLeft_Click);
            ribBtnAlignTopCenter.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopCenter.Image")));
            ribBtnAlignTopCenter.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignTopCenter.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopCenter.SmallImage")));
            resources.ApplyResources(ribBtnAlignTopCenter, "ribBtnAlignTopCenter");
            this.ribBtnAlignTopCenter.Click += new System.EventHandler(this.ribBtnAlignTopCenter_Click);
            ribBtnAlignTopRight.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopRight.Image")));
            ribBtnAlignTopRight.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignTopRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopRight.SmallImage")));
            resources.ApplyResources(ribBtnAlignTopRight, "ribBtnAlignTopRight");
            this.ribBtnAlignTopRight.Click += new System.EventHandler(this.ribBtnAlignTopRight_Click);
            ribBtnAlignTopJustified.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopJustified.Image")));
            ribBtnAlignTopJustified.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignTopJustified.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignTopJustified.SmallImage")));
            resources.ApplyResources(ribBtnAlignTopJustified, "ribBtnAlignTopJustified");
            this.ribBtnAlignTopJustified.Click += new System.EventHandler(this.ribBtnAlignTopJustified_Click);
            ribGroupAlignMiddle.DrawBackground = false;
            ribGroupAlignMiddle.Items.Add(ribBtnAlignMiddleLeft);
            ribGroupAlignMiddle.Items.Add(ribBtnAlignMiddleCenter);
            ribGroupAlignMiddle.Items.Add(ribBtnAlignMiddleRight);
            ribGroupAlignMiddle.Items.Add(ribBtnAlignMiddleJustified);
            resources.ApplyResources(ribGroupAlignMiddle, "ribGroupAlignMiddle");
            ribBtnAlignMiddleLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleLeft.Image")));
            ribBtnAlignMiddleLeft.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignMiddleLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleLeft.SmallImage")));
            resources.ApplyResources(ribBtnAlignMiddleLeft, "ribBtnAlignMiddleLeft");
            this.ribBtnAlignMiddleLeft.Click += new System.EventHandler(this.ribBtnAlignMiddleLeft_Click);
            ribBtnAlignMiddleCenter.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleCenter.Image")));
            ribBtnAlignMiddleCenter.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignMiddleCenter.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleCenter.SmallImage")));
            resources.ApplyResources(ribBtnAlignMiddleCenter, "ribBtnAlignMiddleCenter");
            this.ribBtnAlignMiddleCenter.Click += new System.EventHandler(this.ribBtnAlignMiddleCenter_Click);
            ribBtnAlignMiddleRight.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleRight.Image")));
            ribBtnAlignMiddleRight.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignMiddleRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleRight.SmallImage")));
            resources.ApplyResources(ribBtnAlignMiddleRight, "ribBtnAlignMiddleRight");
            this.ribBtnAlignMiddleRight.Click += new System.EventHandler(this.ribBtnAlignMiddleRight_Click);
            ribBtnAlignMiddleJustified.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleJustified.Image")));
            ribBtnAlignMiddleJustified.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignMiddleJustified.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignMiddleJustified.SmallImage")));
            resources.ApplyResources(ribBtnAlignMiddleJustified, "ribBtnAlignMiddleJustified");
            this.ribBtnAlignMiddleJustified.Click += new System.EventHandler(this.ribBtnAlignMiddleJustified_Click);
            ribGroupAlignBottom.DrawBackground = false;
            ribGroupAlignBottom.Items.Add(ribBtnAlignBottomLeft);
            ribGroupAlignBottom.Items.Add(ribBtnAlignBottomCenter);
            ribGroupAlignBottom.Items.Add(ribBtnAlignBottomRight);
            ribGroupAlignBottom.Items.Add(ribBtnAlignBottomJustified);
            resources.ApplyResources(ribGroupAlignBottom, "ribGroupAlignBottom");
            ribBtnAlignBottomLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomLeft.Image")));
            ribBtnAlignBottomLeft.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignBottomLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomLeft.SmallImage")));
            resources.ApplyResources(ribBtnAlignBottomLeft, "ribBtnAlignBottomLeft");
            this.ribBtnAlignBottomLeft.Click += new System.EventHandler(this.ribBtnAlignBottomLeft_Click);
            ribBtnAlignBottomCenter.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomCenter.Image")));
            ribBtnAlignBottomCenter.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignBottomCenter.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomCenter.SmallImage")));
            resources.ApplyResources(ribBtnAlignBottomCenter, "ribBtnAlignBottomCenter");
            this.ribBtnAlignBottomCenter.Click += new System.EventHandler(this.ribBtnAlignBottomCenter_Click);
            ribBtnAlignBottomRight.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomRight.Image")));
            ribBtnAlignBottomRight.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignBottomRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomRight.SmallImage")));
            resources.ApplyResources(ribBtnAlignBottomRight, "ribBtnAlignBottomRight");
            this.ribBtnAlignBottomRight.Click += new System.EventHandler(this.ribBtnAlignBottomRight_Click);
            ribBtnAlignBottomJustified.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomJustified.Image")));
            ribBtnAlignBottomJustified.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnAlignBottomJustified.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnAlignBottomJustified.SmallImage")));
            resources.ApplyResources(ribBtnAlignBottomJustified, "ribBtnAlignBottomJustified");
            this.ribBtnAlignBottomJustified.Click += new System.EventHandler(this.ribBtnAlignBottomJustified_Click);
            // The object tab receives its four panels in this order: diagram, idea, topic,
            // reference. That is the left-to-right order they appear in.
            ribTabObjects.Panels.Add(this.ribPanObjDiagram);
            ribTabObjects.Panels.Add(this.ribPanObjIdea);
            ribTabObjects.Panels.Add(this.ribPanObjTopic);
            ribTabObjects.Panels.Add(this.ribPanObjRef);
            resources.ApplyResources(ribTabObjects, "ribTabObjects");
            // Value is assigned after ApplyResources, so a localized resource cannot replace
            // "CONTEXT_OBJECT_TOOLS", and code comparing Value against it behaves the same in
            // every culture. ribBtnObjDiagram gets the same string below, so a comparison on Value
            // alone matches both the tab and that button.
            ribTabObjects.Value = "CONTEXT_OBJECT_TOOLS";
            ribPanObjDiagram.ButtonMoreVisible = false;
            // The diagram panel shows the drop-down button, then a separator, then cut, copy and
            // delete, in this Add order.
            ribPanObjDiagram.Items.Add(this.ribBtnObjDiagram);
            ribPanObjDiagram.Items.Add(this.ribSepObjDiagram);
            ribPanObjDiagram.Items.Add(this.ribPanObjDgrCut);
            ribPanObjDiagram.Items.Add(this.ribPanObjDgrCopy);
            ribPanObjDiagram.Items.Add(this.ribPanObjDgrDelete);
            resources.ApplyResources(this.ribPanObjDiagram, "ribPanObjDiagram");
            // The diagram button's drop-down holds rename and then open. Like every object-tab
            // command configured here (diagram, cut, copy, delete, idea, topic, reference), it
            // starts with Enabled false. These commands become usable only when other code sets
            // Enabled to true.
            ribBtnObjDiagram.DropDownItems.Add(ribBtnObjDgrRename);
            ribBtnObjDiagram.DropDownItems.Add(ribBtnObjDgrOpen);
            ribBtnObjDiagram.Enabled = false;
            ribBtnObjDiagram.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjDiagram.Image")));
            ribBtnObjDiagram.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjDiagram.SmallImage")));
            ribBtnObjDiagram.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            resources.ApplyResources(ribBtnObjDiagram, "ribBtnObjDiagram");
            ribBtnObjDiagram.Value = "CONTEXT_OBJECT_TOOLS";
            // The diagram button reacts to MouseDown rather than Click, while its two drop-down
            // items use Click. MouseDown fires as soon as any mouse button is pressed, before
            // release, so ribBtnObjDiagram_MouseDown sees right and middle presses as well as left
            // ones.
            ribBtnObjDiagram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribBtnObjDiagram_MouseDown);
            ribBtnObjDgrRename.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnObjDgrRename.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjDgrRename.Image")));
            ribBtnObjDgrRename.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjDgrRename.SmallImage")));
            resources.ApplyResources(ribBtnObjDgrRename, "ribBtnObjDgrRename");
            this.ribBtnObjDgrRename.Click += new System.EventHandler(this.ribBtnObjDgrRename_Click);
            ribBtnObjDgrOpen.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnObjDgrOpen.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjDgrOpen.Image")));
            ribBtnObjDgrOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjDgrOpen.SmallImage")));
            resources.ApplyResources(ribBtnObjDgrOpen, "ribBtnObjDgrOpen");
            this.ribBtnObjDgrOpen.Click += new System.EventHandler(this.ribBtnObjDgrOpen_Click);
            ribPanObjDgrCut.Enabled = false;
            ribPanObjDgrCut.Image = ((System.Drawing.Image)(resources.GetObject("ribPanObjDgrCut.Image")));
            // Cut, copy and delete use MaxSizeMode Medium, so they never take the large size that
            // ribBtnObjDiagram can use.
            ribPanObjDgrCut.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            ribPanObjDgrCut.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribPanObjDgrCut.SmallImage")));
            resources.ApplyResources(ribPanObjDgrCut, "ribPanObjDgrCut");
            this.ribPanObjDgrCut.Click += new System.EventHandler(this.ribPanObjDgrCut_Click);
            ribPanObjDgrCopy.Enabled = false;
            ribPanObjDgrCopy.Image = ((System.Drawing.Image)(resources.GetObject("ribPanObjDgrCopy.Image")));
            ribPanObjDgrCopy.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            ribPanObjDgrCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribPanObjDgrCopy.SmallImage")));
            resources.ApplyResources(ribPanObjDgrCopy, "ribPanObjDgrCopy");
            this.ribPanObjDgrCopy.Click += new System.EventHandler(this.ribPanObjDgrCopy_Click);
            ribPanObjDgrDelete.Enabled = false;
            ribPanObjDgrDelete.Image = ((System.Drawing.Image)(resources.GetObject("ribPanObjDgrDelete.Image")));
            ribPanObjDgrDelete.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            ribPanObjDgrDelete.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribPanObjDgrDelete.SmallImage")));
            resources.ApplyResources(ribPanObjDgrDelete, "ribPanObjDgrDelete");
            this.ribPanObjDgrDelete.Click += new System.EventHandler(this.ribPanObjDgrDelete_Click);
            ribPanObjIdea.ButtonMoreVisible = false;
            ribPanObjIdea.Items.Add(ribBtnObjIdea);
            resources.ApplyResources(this.ribPanObjIdea, "ribPanObjIdea");
            ribBtnObjIdea.Enabled = false;
            ribBtnObjIdea.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjIdea.Image")));
            // MinSizeMode Large is the opposite kind of limit from the Compact and Medium caps
            // used elsewhere. It keeps the idea button from shrinking below the large size when
            // the ribbon runs short of room.
            ribBtnObjIdea.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
            ribBtnObjIdea.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjIdea.SmallImage")));
            resources.ApplyResources(ribBtnObjIdea, "ribBtnObjIdea");
            this.ribBtnObjIdea.Click += new System.EventHandler(this.ribBtnObjIdea_Click);
            ribPanObjTopic.ButtonMoreVisible = false;
            ribPanObjTopic.Items.Add(ribBtnObjTopic);
            resources.ApplyResources(this.ribPanObjTopic, "ribPanObjTopic");
            // The topic drop-down lists rename, delete, ribbonSeparator3, then custom. The
            // separator lands between delete and custom only because of this Add order. Like the
            // split-table button, the topic button itself has no Click handler, and its commands
            // are reached through the three items.
            ribBtnObjTopic.DropDownItems.Add(ribBtnObjTopicRename);
            ribBtnObjTopic.DropDownItems.Add(ribBtnObjTopicDelete);
            ribBtnObjTopic.DropDownItems.Add(ribbonSeparator3);
            ribBtnObjTopic.DropDownItems.Add(ribBtnObjTopicCustom);
            ribBtnObjTopic.Enabled = false;
            ribBtnObjTopic.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopic.Image")));
            ribBtnObjTopic.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopic.SmallImage")));
            ribBtnObjTopic.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            resources.ApplyResources(ribBtnObjTopic, "ribBtnObjTopic");
            ribBtnObjTopicRename.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnObjTopicRename.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopicRename.Image")));
            ribBtnObjTopicRename.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopicRename.SmallImage")));
            resources.ApplyResources(ribBtnObjTopicRename, "ribBtnObjTopicRename");
            this.ribBtnObjTopicRename.Click += new System.EventHandler(this.ribBtnObjTopicRename_Click);
            ribBtnObjTopicDelete.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnObjTopicDelete.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopicDelete.Image")));
            ribBtnObjTopicDelete.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopicDelete.SmallImage")));
            resources.ApplyResources(ribBtnObjTopicDelete, "ribBtnObjTopicDelete");
            this.ribBtnObjTopicDelete.Click += new System.EventHandler(this.ribBtnObjTopicDelete_Click);
            ribBtnObjTopicCustom.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            ribBtnObjTopicCustom.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopicCustom.Image")));
            ribBtnObjTopicCustom.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjTopicCustom.SmallImage")));
            resources.ApplyResources(ribBtnObjTopicCustom, "ribBtnObjTopicCustom");
            this.ribBtnObjTopicCustom.Click += new System.EventHandler(this.ribBtnObjTopicCustom_Click);
            ribPanObjRef.ButtonMoreVisible = false;
            ribPanObjRef.Items.Add(ribBtnObjRef);
            resources.ApplyResources(this.ribPanObjRef, "ribPanObjRef");
            ribBtnObjRef.Enabled = false;
            // The large image comes from the project-wide strongly typed Properties.Resources, not
            // from frmMain's resources, while SmallImage still comes from the form's resources. A
            // localized copy of the form's resources can therefore change the small image but not
            // the large one.
            ribBtnObjRef.Image = global::Id.TRIZ.Shell.Properties.Resources._112_RefreshArrow_Green_24x24_72;
            ribBtnObjRef.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnObjRef.SmallImage")));
            resources.ApplyResources(ribBtnObjRef, "ribBtnObjRef");
            this.ribBtnObjRef.Click += new System.EventHandler(this.ribBtnObjRef_Click);
            ribTabWizard.Panels.Add(ribPanWizard);
            resources.ApplyResources(ribTabWizard, "ribTabWizard");
            // As with the object tab, Value is set after ApplyResources, so "WIZARD" stays the
            // same in every culture.
            ribTabWizard.Value = "WIZARD";
            //
            // ribPanWizard
            // 
            ribPanWizard.ButtonMoreEnabled = false;
            // The wizard panel turns off both ButtonMoreEnabled and ButtonMoreVisible. The other
            // panels configured here only set ButtonMoreVisible to false.
            ribPanWizard.ButtonMoreVisible = false;
            ribPanWizard.Items.Add(this.ribBtnWizard);
            resources.ApplyResources(this.ribPanWizard, "ribPanWizard");
            // 
            // ribBtnWizard
            //
            ribBtnWizard.Image = global::Id.TRIZ.Shell.Properties.Resources.settings;
            // As with ribBtnObjRef, the small image comes from the form's resources, while the
            // large image set just above comes from Properties.Resources.settings.
            ribBtnWizard.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnWizard.SmallImage")));
            resources.ApplyResources(this.ribBtnWizard, "ribBtnWizard");
            this.ribBtnWizard.Click += new System.EventHandler(this.ribBtnWizard_Click);
            // 
            // cmbFontName
            // 
            this.cmbFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // With DrawMode OwnerDrawFixed, the combo box does not draw item text itself.
            // cmbFontName_DrawItem, attached below, paints every item, and all items share one
            // fixed height. If that handler were removed, the list would show empty rows. The open
            // list is 250 pixels tall and 200 wide.
            this.cmbFontName.DropDownHeight = 250;
            this.cmbFontName.DropDownWidth = 200;
            resources.ApplyResources(this.cmbFontName, "cmbFontName");
            this.cmbFontName.FormattingEnabled = true;
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbFontName_DrawItem);
            // 
            // cmbFontSize
            // 
            resources.ApplyResources(this.cmbFontSize, "cmbFontSize");
            // cmbFontSize is not placed in a ribbon panel directly. ribHostFontSize wraps it
            // further down through HostedControl, which is the only way this box reaches the
            // ribbon.
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Name = "cmbFontSize";
            ribBtnLeftIndent.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnLeftIndent.Image")));
            // The indent button uses the same Compact cap as the alignment buttons. It is added to
            // ribGgroupIndent after it is configured, and the group is localized last.
            ribBtnLeftIndent.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            ribBtnLeftIndent.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnLeftIndent.SmallImage")));
            resources.ApplyResources(ribBtnLeftIndent, "ribBtnLeftIndent");
            ribGgroupIndent.Items.Add(ribBtnLeftIndent);
            resources.ApplyResources(this.ribGgroupIndent, "ribGgroupIndent");
            // 
            // btnRibbonMin
            // 
            this.btnRibbonMin.BackColor = System.Drawing.Color.Transparent;
            // btnRibbonMin, btnInfo and btnUserGuide share one setup: transparent background, hand
            // cursor, and TabStop false so the Tab key skips them. Each gets Click and MouseLeave
            // handlers. btnRibbonMin and btnInfo also get a MouseMove handler, but btnUserGuide
            // gets none in this method.
            resources.ApplyResources(this.btnRibbonMin, "btnRibbonMin");
            this.btnRibbonMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRibbonMin.Name = "btnRibbonMin";
            this.btnRibbonMin.TabStop = false;
            this.btnRibbonMin.Click += new System.EventHandler(this.btnRibbonMin_Click);
            this.btnRibbonMin.MouseLeave += new System.EventHandler(this.btnRibbonMin_MouseLeave);
            this.btnRibbonMin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRibbonMin_MouseMove);
            // 
            // tableInfoPanel
            // 
            resources.ApplyResources(this.tableInfoPanel, "tableInfoPanel");
            // Controls.Add(control, column, row) puts each button in a fixed cell of the table
            // layout: btnRibbonMin in column 0, btnInfo in column 1, btnUserGuide in column 2, all
            // in row 0. The explicit cell arguments decide the layout, not the Add order, which
            // lists btnInfo first.
            this.tableInfoPanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tableInfoPanel.Controls.Add(this.btnInfo, 1, 0);
            this.tableInfoPanel.Controls.Add(this.btnRibbonMin, 0, 0);
            this.tableInfoPanel.Controls.Add(this.btnUserGuide, 2, 0);
            this.tableInfoPanel.Name = "tableInfoPanel";
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.TabStop = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            this.btnInfo.MouseLeave += new System.EventHandler(this.btnInfo_MouseLeave);
            this.btnInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnInfo_MouseMove);
            // 
            // btnUserGuide
            // 
            this.btnUserGuide.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnUserGuide, "btnUserGuide");
            this.btnUserGuide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUserGuide.Name = "btnUserGuide";
            this.btnUserGuide.TabStop = false;
            this.btnUserGuide.Click += new System.EventHandler(this.btnUserGuide_Click);
            this.btnUserGuide.MouseLeave += new System.EventHandler(this.btnUserGuide_MouseLeave);
            // 
            // ribHostFontSize
            // 
            ribHostFontSize.HostedControl = cmbFontSize;
            // The Compact cap applies to the host, so the hosted font-size box is sized like the
            // compact alignment buttons.
            ribHostFontSize.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            // 
            // IdleTimer
            // 
            this.IdleTimer.Interval = 1000;
            // Interval is in milliseconds, so IdleTimer_Tick runs about once per second while the
            // timer is running. Nothing in this method starts it.
            this.IdleTimer.Tick += new System.EventHandler(this.IdleTimer_Tick);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AllowDrop = true;
            // CanOverflow false means items that do not fit are not moved into an overflow
            // drop-down. The hidden grip leaves no handle to drag the strip by. AllowDrop lets the
            // strip accept drops, but no drag events are wired here.
            this.miniToolStrip.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.miniToolStrip.CanOverflow = false;
            resources.ApplyResources(this.miniToolStrip, "miniToolStrip");
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Name = "miniToolStrip";
            // 
            // panelPro
            // 
            this.panelPro.BackColor = System.Drawing.Color.WhiteSmoke;
            // If these children are docked, the Add order matters. WinForms lays out docked
            // controls from the highest index down, so statusBarPanel, added second, claims its
            // edge first, and splitContainer2 fills what remains.
            this.panelPro.Controls.Add(this.splitContainer2);
            this.panelPro.Controls.Add(this.statusBarPanel);
            resources.ApplyResources(this.panelPro, "panelPro");
            this.panelPro.Name = "panelPro";
            // VisibleChanged is raised both when panelPro is shown and when it is hidden. It is
            // also raised when a parent's visibility change alters whether panelPro is visible.
            // panelPro_VisibleChanged has to read Visible to tell which case it is handling.
            this.panelPro.VisibleChanged += new System.EventHandler(this.panelPro_VisibleChanged);
            // 
            // pBarISQ
            // 
            resources.ApplyResources(this.pBarISQ, "pBarISQ");
            this.pBarISQ.Name = "pBarISQ";
            // 
            // cmbTopics
            // 
            resources.ApplyResources(this.cmbTopics, "cmbTopics");
            // DropDownList allows picking only an existing topic and no typed text, so
            // SelectedItem is always one of the items or null. The open list is 406 pixels tall,
            // and its DodgerBlue text matches the footer links.
            this.cmbTopics.DropDownHeight = 406;
            this.cmbTopics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopics.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cmbTopics.FormattingEnabled = true;
            this.cmbTopics.Name = "cmbTopics";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            // UseVisualStyleBackColor false, set below, is what lets the Transparent BackColor
            // take effect. With true, the button paints the theme background instead.
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnBack.FlatAppearance.BorderSize = 0;
            // The three-argument FromArgb sets alpha to 255, so (64, 64, 64) is an opaque dark
            // grey, with each channel at 64 of 255.
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            // The border colors differ between btnBack (Black) and btnNext (ActiveCaption).
            // BorderSize 0 on both, however, means no border line is drawn with either color.
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // rapidSpellDialog1
            // 
            this.rapidSpellDialog1.AllOperationScope = Keyoti.RapidSpell.OperationScope.CurrentDocument;
            // The spell-check dialog is not passed through ApplyResources. Every caption below is
            // a fixed English string, and GUILanguage and LanguageParser are English, so these
            // texts stay the same in every culture. AllOperationScope is set to CurrentDocument.
            this.rapidSpellDialog1.AllowAnyCase = false;
            this.rapidSpellDialog1.AllowMixedCase = false;
            this.rapidSpellDialog1.AlwaysShowDialog = false;
            this.rapidSpellDialog1.AutoCorrectEnabled = true;
            // AutoCorrectionMap is the only spell-check setting read from frmMain's resources. The
            // cast yields null if the key is absent and throws InvalidCastException if the stored
            // object is not a Hashtable.
            this.rapidSpellDialog1.AutoCorrectionMap = ((System.Collections.Hashtable)(resources.GetObject("rapidSpellDialog1.AutoCorrectionMap")));
            this.rapidSpellDialog1.BackColor = System.Drawing.Color.Empty;
            this.rapidSpellDialog1.CheckAsYouType = true;
            this.rapidSpellDialog1.CheckCompoundWords = false;
            this.rapidSpellDialog1.CheckDisabledTextBoxes = false;
            this.rapidSpellDialog1.CheckFromStartOfTextOnMultiples = true;
            this.rapidSpellDialog1.CheckReadOnlyTextBoxes = false;
            this.rapidSpellDialog1.ConsiderationRange = 500;
            this.rapidSpellDialog1.ContextMenuStripDefault = null;
            this.rapidSpellDialog1.ControlBox = true;
            this.rapidSpellDialog1.DictFilePath = null;
            this.rapidSpellDialog1.FindCapitalizedSuggestions = true;
            this.rapidSpellDialog1.ForeColor = System.Drawing.Color.Empty;
            this.rapidSpellDialog1.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.rapidSpellDialog1.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpellDialog1.Icon = null;
            // Example of the ignore rules as set: a token like "abc123" is skipped because
            // IgnoreWordsWithDigits is true, and a web or mail address is skipped by
            // IgnoreURLsAndEmailAddresses. A word beginning with a capital is still checked
            // because IgnoreCapitalizedWords is false.
            this.rapidSpellDialog1.IgnoreCapitalizedWords = false;
            this.rapidSpellDialog1.IgnoreURLsAndEmailAddresses = true;
            this.rapidSpellDialog1.IgnoreWordsWithDigits = true;
            this.rapidSpellDialog1.IgnoreXML = false;
            this.rapidSpellDialog1.IncludeUserDictionaryInSuggestions = false;
            this.rapidSpellDialog1.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpellDialog1.Location = new System.Drawing.Point(300, 200);
            this.rapidSpellDialog1.LookIntoHyphenatedText = true;
            this.rapidSpellDialog1.MdiParent = null;
            this.rapidSpellDialog1.MinimizeBox = false;
            // Modal is true with ModalAutoDispose also true. TopMost keeps the dialog above other
            // top-level windows while it is open.
            this.rapidSpellDialog1.Modal = true;
            this.rapidSpellDialog1.ModalAutoDispose = true;
            this.rapidSpellDialog1.ModalOwner = null;
            this.rapidSpellDialog1.NumberSuggestionList = false;
            this.rapidSpellDialog1.OptionsEnabled = false;
            // User option changes go to a file named RapidSpell_UserSettings.xml under the
            // LocalApplicationData storage type. That Windows folder is per user and does not
            // roam, so settings stay on the machine where they were changed.
            this.rapidSpellDialog1.OptionsFileName = "RapidSpell_UserSettings.xml";
            this.rapidSpellDialog1.OptionsStorageLocation = Keyoti.RapidSpell.Options.UserOptions.StorageType.LocalApplicationData;
            this.rapidSpellDialog1.QueryTextBoxMultiline = true;
            this.rapidSpellDialog1.SeparateHyphenWords = false;
            this.rapidSpellDialog1.ShowContextSentence = true;
            this.rapidSpellDialog1.ShowFinishedBoxAtEnd = false;
            this.rapidSpellDialog1.ShowInTaskbar = false;
            this.rapidSpellDialog1.ShowOptionForCheckAsYouType = false;
            this.rapidSpellDialog1.ShowOptionsButton = false;
            this.rapidSpellDialog1.ShowSuggestionsContextMenu = false;
            this.rapidSpellDialog1.ShowUndoButton = true;
            this.rapidSpellDialog1.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
            this.rapidSpellDialog1.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.rapidSpellDialog1.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.CloseMatch;
            this.rapidSpellDialog1.SuggestSplitWords = true;
            this.rapidSpellDialog1.TextBoxBaseToCheck = null;
            // In WinForms captions "&" marks the Alt-key letter and is not displayed, so "A&dd"
            // shows "Add" with d underlined. The buttons use d, e, g, c, a, i and r, all
            // different, so each Alt+letter reaches exactly one button. A new caption must pick an
            // unused letter, and "Undo" has none.
            this.rapidSpellDialog1.Texts.AddButtonText = "A&dd";
            this.rapidSpellDialog1.Texts.CancelButtonText = "Canc&el";
            this.rapidSpellDialog1.Texts.ChangeAllButtonText = "Chan&ge All";
            this.rapidSpellDialog1.Texts.ChangeButtonText = "&Change";
            this.rapidSpellDialog1.Texts.CheckCompletePopUpText = "The spelling check is complete.";
            this.rapidSpellDialog1.Texts.CheckCompletePopUpTitle = "Spelling";
            this.rapidSpellDialog1.Texts.CheckingSpellingText = "Checking Document...";
            this.rapidSpellDialog1.Texts.DialogTitleText = "Spelling";
            this.rapidSpellDialog1.Texts.FindingSuggestionsLabelText = "Finding Suggestions...";
            this.rapidSpellDialog1.Texts.FindSuggestionsLabelText = "Find Suggestions?";
            this.rapidSpellDialog1.Texts.FinishedCheckingSelectionPopUpText = "Finished checking selection, would you like to check the rest of the text?";
            this.rapidSpellDialog1.Texts.FinishedCheckingSelectionPopUpTitle = "Finished Checking Selection";
            this.rapidSpellDialog1.Texts.IgnoreAllButtonText = "Ignore &All";
            this.rapidSpellDialog1.Texts.IgnoreButtonText = "&Ignore";
            this.rapidSpellDialog1.Texts.InDictionaryLabelText = "In Dictionary:";
            this.rapidSpellDialog1.Texts.LoadingDictionaryText = "Loading Dictionary...";
            this.rapidSpellDialog1.Texts.NoSuggestionsText = "No Suggestions.";
            this.rapidSpellDialog1.Texts.NotInDictionaryLabelText = "Not In Dictionary:";
            this.rapidSpellDialog1.Texts.OptionsButtonText = "Options...";
            this.rapidSpellDialog1.Texts.OptionsFormAdvancedSettingsText = "Advanced Settings";
            this.rapidSpellDialog1.Texts.OptionsFormAlwaysSuggestCorrectionsText = "Always suggest corrections";
            this.rapidSpellDialog1.Texts.OptionsFormBasicSettingsText = "Basic Settings";
            this.rapidSpellDialog1.Texts.OptionsFormCancelText = "Cancel";
            this.rapidSpellDialog1.Texts.OptionsFormCheckAsYouTypeText = "Check spelling as you type";
            // The escaped quotes produce literal quote marks around the two example words in the
            // displayed text.
            this.rapidSpellDialog1.Texts.OptionsFormIgnoreImproperCaseText = "Ignore improper case (eg. \"australia\", \"tABle\")";
            this.rapidSpellDialog1.Texts.OptionsFormIgnoreInternetAddressesText = "Ignore internet addresses and emails";
            this.rapidSpellDialog1.Texts.OptionsFormIgnoreWordsInUppercaseText = "Ignore words in UPPERCASE";
            this.rapidSpellDialog1.Texts.OptionsFormIgnoreWordsWithNumbersText = "Ignore words with numbers";
            this.rapidSpellDialog1.Texts.OptionsFormOKText = "OK";
            this.rapidSpellDialog1.Texts.OptionsFormRecheckTextText = "Recheck Text";
            this.rapidSpellDialog1.Texts.OptionsFormSuggestFromMainDictionaryOnlyText = "Suggest from main dictionary only";
            this.rapidSpellDialog1.Texts.OptionsFormTitleText = "Spelling";
            this.rapidSpellDialog1.Texts.OptionsFormUserDictionaryEditText = "User Dictionary...";
            this.rapidSpellDialog1.Texts.RemoveDuplicateWordText = "Remove duplicate word";
            this.rapidSpellDialog1.Texts.ResumeButtonText = "&Resume";
            this.rapidSpellDialog1.Texts.SuggestionsLabelText = "Suggestions:";
            this.rapidSpellDialog1.Texts.UndoButtonText = "Undo";
            this.rapidSpellDialog1.Texts.UserDictionaryFormAddText = "Add";
            this.rapidSpellDialog1.Texts.UserDictionaryFormCancelText = "Cancel";
            this.rapidSpellDialog1.Texts.UserDictionaryFormContentsText = "User Dictionary Contents";
            this.rapidSpellDialog1.Texts.UserDictionaryFormDeleteText = "Delete";
            this.rapidSpellDialog1.Texts.UserDictionaryFormDictionaryLabelText = "Dictionary:";
            this.rapidSpellDialog1.Texts.UserDictionaryFormOKText = "OK";
            this.rapidSpellDialog1.Texts.UserDictionaryFormTitleText = "User Dictionary";
            this.rapidSpellDialog1.Texts.UserDictionaryFormWordLabelText = "Word:";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormAddFileText = "Add...";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormCancelText = "Cancel";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormChangeDefaultText = "Change Default";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormDeleteText = "Delete";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormDictionaryLabelText = "Dictionary:";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormEditFileText = "Edit Word List...";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormGroupBoxTitleText = "Dictionary List";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormNewFileText = "New...";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormOKText = "OK";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormRemoveFileText = "Remove";
            this.rapidSpellDialog1.Texts.UserDictionarySelectFormTitleText = "User Dictionary";
            this.rapidSpellDialog1.ThirdPartyTextComponentToCheck = null;
            this.rapidSpellDialog1.TopLevel = true;
            this.rapidSpellDialog1.TopMost = true;
            this.rapidSpellDialog1.UserDictionaryFile = null;
            this.rapidSpellDialog1.V2Parser = true;
            this.rapidSpellDialog1.WarnDuplicates = true;
            // 
            // panBasicFooter
            // 
            this.panBasicFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            // The footer holds the two links, the topic box, the back and next buttons and the ISQ
            // progress bar. They are added before the panel's resources are applied, so layout
            // properties from the resources act on a panel that already has its children.
            this.panBasicFooter.Controls.Add(this.lnkExit);
            this.panBasicFooter.Controls.Add(this.lnkStudy);
            this.panBasicFooter.Controls.Add(this.cmbTopics);
            this.panBasicFooter.Controls.Add(this.btnBack);
            this.panBasicFooter.Controls.Add(this.pBarISQ);
            this.panBasicFooter.Controls.Add(this.btnNext);
            resources.ApplyResources(this.panBasicFooter, "panBasicFooter");
            this.panBasicFooter.Name = "panBasicFooter";
            // panBasicFooter_Paint runs on every repaint of the footer, after the WhiteSmoke
            // background has been filled.
            this.panBasicFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.panBasicFooter_Paint);
            // 
            // lnkExit
            // 
            this.lnkExit.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            // Normal, active and visited link colors and ForeColor are all DodgerBlue, so the link
            // looks the same before, during and after a click. lnkStudy below is set up the same
            // way.
            resources.ApplyResources(this.lnkExit, "lnkExit");
            this.lnkExit.BackColor = System.Drawing.Color.Transparent;
            this.lnkExit.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkExit.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkExit.Name = "lnkExit";
            // Unlike the three info buttons, the links keep TabStop true, so keyboard users can
            // reach them with the Tab key.
            this.lnkExit.TabStop = true;
            this.lnkExit.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            // 
            // lnkStudy
            // 
            this.lnkStudy.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.lnkStudy, "lnkStudy");
            this.lnkStudy.BackColor = System.Drawing.Color.Transparent;
            this.lnkStudy.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lnkStudy.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkStudy.Name = "lnkStudy";
            this.lnkStudy.TabStop = true;
            this.lnkStudy.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            // 
            // textControl2
            // 
            resources.ApplyResources(this.textControl2, "textControl2");
            this.textControl2.Name = "textControl2";
            // ScrollBars None means this text control shows no scroll bars, so the user cannot
            // scroll content that extends past its bounds.
            this.textControl2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textControl2.ViewMode = TXTextControl.ViewMode.Draft;
            // 
            // panelReview
            // 
            resources.ApplyResources(this.panelReview, "panelReview");
            // panelReview is a table layout: the header goes in column 0 of row 0 and the button
            // strip in column 0 of row 1.
            this.panelReview.BackColor = System.Drawing.Color.White;
            this.panelReview.Controls.Add(this.panReviewHeader, 0, 0);
            this.panelReview.Controls.Add(this.flowReviewButtons, 0, 1);
            this.panelReview.Name = "panelReview";
            // 
            // panReviewHeader
            // 
            resources.ApplyResources(this.panReviewHeader, "panReviewHeader");
            this.panReviewHeader.BackColor = System.Drawing.Color.DodgerBlue;
            // SetColumnSpan is called on the table, not on the child, because the span is stored
            // by the table for each child. A span of 3 stretches the header across three columns,
            // and flowReviewButtons gets the same span below.
            this.panelReview.SetColumnSpan(this.panReviewHeader, 3);
            this.panReviewHeader.Controls.Add(this.lblReviewTitle);
            this.panReviewHeader.Name = "panReviewHeader";
            // 
            // lblReviewTitle
            // 
            this.lblReviewTitle.BackColor = System.Drawing.Color.Transparent;
            // WhiteSmoke text on a transparent background lets the DodgerBlue header show through,
            // so the title reads as light text on blue.
            resources.ApplyResources(this.lblReviewTitle, "lblReviewTitle");
            this.lblReviewTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblReviewTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblReviewTitle.Name = "lblReviewTitle";
            // 
            // flowReviewButtons
            // 
            this.flowReviewButtons.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // The button strip is added with no children; nothing in this method puts buttons into
            // it.
            this.panelReview.SetColumnSpan(this.flowReviewButtons, 3);
            resources.ApplyResources(this.flowReviewButtons, "flowReviewButtons");
            this.flowReviewButtons.Name = "flowReviewButtons";
            // 
            // contextMenu_PF
            // 
            this.contextMenu_PF.Name = "contextMenu_PF";
            // Only the name and the resource pass are set for contextMenu_PF. No items or handlers
            // are added in this method.
            resources.ApplyResources(this.contextMenu_PF, "contextMenu_PF");
            // 
            // panelBasic
            // 
            this.panelBasic.BackColor = System.Drawing.Color.White;
            // As with panelPro, if these children are docked, the highest index is laid out first:
            // panBasicHeader claims its edge, then textControlInfo, and splitContainer5 takes what
            // remains.
            this.panelBasic.Controls.Add(this.splitContainer5);
            this.panelBasic.Controls.Add(this.textControlInfo);
            this.panelBasic.Controls.Add(this.panBasicHeader);
            resources.ApplyResources(this.panelBasic, "panelBasic");
            this.panelBasic.Name = "panelBasic";
            // 
            // splitContainer5
            // 
            this.splitContainer5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.splitContainer5, "splitContainer5");
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.BackColor = System.Drawing.Color.White;
            // Panel1 and Panel2 are created by the SplitContainer itself, so they need no
            // construction here. Panel1 holds the topic description, and Panel2 holds
            // splitContainer3 and panISQMenu.
            this.splitContainer5.Panel1.Controls.Add(this.panelTopicDescription);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer5.Panel2.Controls.Add(this.panISQMenu);
            // 
            // panelTopicDescription
            // 
            resources.ApplyResources(this.panelTopicDescription, "panelTopicDescription");
            this.panelTopicDescription.BackColor = System.Drawing.Color.White;
            this.panelTopicDescription.Controls.Add(this.lblTopicDescription);
            this.panelTopicDescription.Name = "panelTopicDescription";
            // If panelTopicDescription is docked or anchored, this handler runs every time its
            // size changes, for example when splitContainer5's splitter moves or the form is
            // resized.
            this.panelTopicDescription.Resize += new System.EventHandler(this.panelTopicDescription_Resize);
            // 
            // lblTopicDescription
            // 
            this.lblTopicDescription.BackColor = System.Drawing.Color.White;
            // This is the last step of the method. Because BackColor White is set before
            // ApplyResources, a resource entry for the label's BackColor would replace it.
            resources.ApplyResources(this.lblTopicDescription, "lblTopicDescription");
        }

        #endregion
    }
}
