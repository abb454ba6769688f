/*
 * Builds the main window's three right-click menus (text, text frame, image), sets the zoom label
 * and the four tool-strip panels, and then builds the ribbon: its orb menu, its quick-access
 * toolbar and the first panels of the Home tab. A single resource manager created at the start
 * feeds every ApplyResources and GetObject call in the method. Containers get their children first
 * and are configured after, and most items then get a Click or Opening handler that routes user
 * actions to methods elsewhere in frmMain. Every field must already hold a constructed object
 * before this runs, and the method must run only once, because each run adds every event handler
 * again.
 */
using Id.Core.BaseTextField;
using Id.Core.ColorPicker;
using Id.Core.DiagramTextField;
using Id.Core.HtmlEventHandler;
using Id.Core.HyperLinkTextField;
using Id.Core.IdeaTextField;
using Id.Core.IsqTextField;
using Id.Core.Navigator;
using Id.Core.UpdateManager;
using Id.TRIZ.Ideas;
using Id.TRIZ.Matrix40;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.RefineBuilder;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.IO.Pipes;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Policy;
using System.Windows.Forms;
using TXTextControl;
using TXTextControl.DocumentServer;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using File = System.IO.File;
using Message = System.Windows.Forms.Message;
using TreeView = System.Windows.Forms.TreeView;
using Newtonsoft.Json.Linq;
using Id.Core.ImageViewer;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Graphical User Interface of Idea/TRIZ application
    /// </summary>
    public partial class frmMain : RibbonForm, IMessageFilter
    {

        /// <summary>
        /// Sets up the text, text-frame and image context menus, then the ribbon's orb menu,
        /// quick-access toolbar and Home tab. Each AddRange or Add call fixes the on-screen order
        /// of its items. ApplyResources sets every property the resource file holds for that name,
        /// so a value assigned before the call can be replaced by the localized one. Each zoom item
        /// keeps its percentage as a string in Tag.
        /// </summary>
        private void InitializeMenus()
        {
            // Reads the resources stored for frmMain under the current UI culture, falling back to
            // the neutral resources when a culture has no entry. Every later ApplyResources and
            // GetObject call in this method shares this one instance.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            // With UseVisualStyleBackColor set to false, the control paints its own BackColor
            // instead of the theme's visual-style background.
            this.zoomMinus1.UseVisualStyleBackColor = false;
            this.lblZoom.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblZoom, "lblZoom");
            // FlatStyle and ForeColor are assigned after ApplyResources, so these code values win
            // over anything the resource file holds for lblZoom. BackColor, assigned before the
            // call, does not have that guarantee.
            this.lblZoom.FlatStyle = FlatStyle.Flat;
            this.lblZoom.ForeColor = Color.White;
            // The key passed to ApplyResources is a literal string, not this Name property.
            // Renaming the control therefore does not change which resource entries it receives
            // unless the literal changes too.
            this.lblZoom.Name = "lblZoom";
            // The text editor's menu has 25 entries in this order: the clipboard trio, the two
            // action items, the zoom submenu, copy to diagram, the formatting dialogs, the link
            // items, the table items, and finally the object submenus (Diagram, Topic, Idea) and
            // the Refine and Source actions. The separators divide these groups.
            this.ContextMenu_Text.Items.AddRange(new ToolStripItem[] { this.ContextMenu_Text_Cut, this.ContextMenu_Text_Copy, this.ContextMenu_Text_Paste, this.toolStripSeparator10, this.toolStripMenuItem4, this.ContextMenu_Text_AI, this.toolStripSeparator11, this.ContextMenu_Text_Zoom, this.toolStripSeparator12, this.ContextMenu_Text_CopyToDiagram, this.toolStripSeparator1, this.ContextMenu_Text_Character, this.ContextMenu_Text_Paragraph, this.ContextMenu_Text_BulletsAndNumbering, this.menuItem1, this.contextMenuLinkEdit, this.contextMenuLinkOpen, this.ContextMenu_Text_InsertTable, this.ContextMenu_Text_TableProperties, this.separatorObjects, this.ContextMenu_Text_Diagram, this.ContextMenu_Text_Topic, this.ContextMenu_Text_Idea, this.ContextMenu_Text_Refine, this.ContextMenu_Text_Source });
            this.ContextMenu_Text.Name = "ContextMenu_Text";
            resources.ApplyResources(this.ContextMenu_Text, "ContextMenu_Text");
            // Opening passes a CancelEventArgs, so its handler can set Cancel to stop the menu
            // from showing at all. Closed fires after the menu has gone, whatever the reason. This
            // is the only menu here that listens to both events.
            this.ContextMenu_Text.Closed += new ToolStripDropDownClosedEventHandler(this.ContextMenu_Text_Closed);
            this.ContextMenu_Text.Opening += new CancelEventHandler(this.ContextMenu_Text_Opening);
            resources.ApplyResources(this.ContextMenu_Text_Cut, "ContextMenu_Text_Cut");
            // MergeIndex matters only when ToolStripManager.Merge combines this menu with another
            // strip. It sets the position the item takes in the merged result and has no effect on
            // the order the AddRange call gives it.
            this.ContextMenu_Text_Cut.MergeIndex = 0;
            this.ContextMenu_Text_Cut.Name = "ContextMenu_Text_Cut";
            this.ContextMenu_Text_Cut.Click += new EventHandler(this.ContextMenu_Text_Cut_Click);

            resources.ApplyResources(this.ContextMenu_Text_Copy, "ContextMenu_Text_Copy");
            this.ContextMenu_Text_Copy.MergeIndex = 1;
            this.ContextMenu_Text_Copy.Name = "ContextMenu_Text_Copy";
            this.ContextMenu_Text_Copy.Click += new EventHandler(this.ContextMenu_Text_Copy_Click);
            resources.ApplyResources(this.ContextMenu_Text_Paste, "ContextMenu_Text_Paste");
            this.ContextMenu_Text_Paste.MergeIndex = 2;
            this.ContextMenu_Text_Paste.Name = "ContextMenu_Text_Paste";
            this.ContextMenu_Text_Paste.Click += new EventHandler(this.ContextMenu_Text_Paste_Click);

            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");

            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem4_Click);

            this.ContextMenu_Text_AI.Name = "ContextMenu_Text_AI";
            resources.ApplyResources(this.ContextMenu_Text_AI, "ContextMenu_Text_AI");
            this.ContextMenu_Text_AI.Click += new EventHandler(this.ContextMenu_Text_AI_Click);

            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // The zoom submenu holds nine fixed levels. DropDownOpening is raised each time just
            // before the submenu opens, so its handler sees the live document state rather than
            // the state at start-up.
            this.ContextMenu_Text_Zoom.DropDownItems.AddRange(new ToolStripItem[] { this.ContextMenu_Text_Zoom_25, this.ContextMenu_Text_Zoom_50, this.ContextMenu_Text_Zoom_75, this.ContextMenu_Text_Zoom_100, this.ContextMenu_Text_Zoom_110, this.ContextMenu_Text_Zoom_130, this.ContextMenu_Text_Zoom_150, this.ContextMenu_Text_Zoom_200, this.ContextMenu_Text_Zoom_300 });
            this.ContextMenu_Text_Zoom.Name = "ContextMenu_Text_Zoom";
            resources.ApplyResources(this.ContextMenu_Text_Zoom, "ContextMenu_Text_Zoom");
            this.ContextMenu_Text_Zoom.DropDownOpening += new EventHandler(this.ContextMenu_Text_Zoom_DropDownOpening);

            this.ContextMenu_Text_Zoom_25.Name = "ContextMenu_Text_Zoom_25";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_25, "ContextMenu_Text_Zoom_25");
            // Tag holds a string, not a number, so any code that reads it as a zoom value must
            // parse it first, for example "25" to the integer 25.
            this.ContextMenu_Text_Zoom_25.Tag = "25";
            // Each level has its own Click handler rather than one shared handler, so adding a
            // level takes a new item, a new Tag, a new handler method and an entry in the AddRange
            // list above.
            this.ContextMenu_Text_Zoom_25.Click += new EventHandler(this.ContextMenu_Text_Zoom_25_Click);

            this.ContextMenu_Text_Zoom_50.Name = "ContextMenu_Text_Zoom_50";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_50, "ContextMenu_Text_Zoom_50");
            this.ContextMenu_Text_Zoom_50.Tag = "50";
            this.ContextMenu_Text_Zoom_50.Click += new EventHandler(this.ContextMenu_Text_Zoom_50_Click);

            this.ContextMenu_Text_Zoom_75.Name = "ContextMenu_Text_Zoom_75";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_75, "ContextMenu_Text_Zoom_75");
            this.ContextMenu_Text_Zoom_75.Tag = "75";
            this.ContextMenu_Text_Zoom_75.Click += new EventHandler(this.ContextMenu_Text_Zoom_75_Click);

            this.ContextMenu_Text_Zoom_100.Name = "ContextMenu_Text_Zoom_100";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_100, "ContextMenu_Text_Zoom_100");
            this.ContextMenu_Text_Zoom_100.Tag = "100";
            this.ContextMenu_Text_Zoom_100.Click += new EventHandler(this.ContextMenu_Text_Zoom_100_Click);

            this.ContextMenu_Text_Zoom_110.Name = "ContextMenu_Text_Zoom_110";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_110, "ContextMenu_Text_Zoom_110");
            // The levels are not evenly spaced. They run 25, 50, 75 and 100 in steps of 25, then
            // 110, 130 and 150, then jump to 200 and 300.
            this.ContextMenu_Text_Zoom_110.Tag = "110";
            this.ContextMenu_Text_Zoom_110.Click += new EventHandler(this.ContextMenu_Text_Zoom_110_Click);

            this.ContextMenu_Text_Zoom_130.Name = "ContextMenu_Text_Zoom_130";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_130, "ContextMenu_Text_Zoom_130");
            this.ContextMenu_Text_Zoom_130.Tag = "130";
            this.ContextMenu_Text_Zoom_130.Click += new EventHandler(this.ContextMenu_Text_Zoom_130_Click);

            this.ContextMenu_Text_Zoom_150.Name = "ContextMenu_Text_Zoom_150";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_150, "ContextMenu_Text_Zoom_150");
            this.ContextMenu_Text_Zoom_150.Tag = "150";
            this.ContextMenu_Text_Zoom_150.Click += new EventHandler(this.ContextMenu_Text_Zoom_150_Click);

            this.ContextMenu_Text_Zoom_200.Name = "ContextMenu_Text_Zoom_200";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_200, "ContextMenu_Text_Zoom_200");
            this.ContextMenu_Text_Zoom_200.Tag = "200";
            this.ContextMenu_Text_Zoom_200.Click += new EventHandler(this.ContextMenu_Text_Zoom_200_Click);

            this.ContextMenu_Text_Zoom_300.Name = "ContextMenu_Text_Zoom_300";
            resources.ApplyResources(this.ContextMenu_Text_Zoom_300, "ContextMenu_Text_Zoom_300");
            this.ContextMenu_Text_Zoom_300.Tag = "300";
            this.ContextMenu_Text_Zoom_300.Click += new EventHandler(this.ContextMenu_Text_Zoom_300_Click);

            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");

            resources.ApplyResources(this.ContextMenu_Text_CopyToDiagram, "ContextMenu_Text_CopyToDiagram");
            this.ContextMenu_Text_CopyToDiagram.Name = "ContextMenu_Text_CopyToDiagram";
            this.ContextMenu_Text_CopyToDiagram.Tag = "";
            this.ContextMenu_Text_CopyToDiagram.Click += new EventHandler(this.ContextMenu_Text_CopyToDiagram_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // Character, Paragraph, BulletsAndNumbering, menuItem1 and the two table items carry
            // MergeIndex values 4 through 9. The items placed between them, such as the link and
            // zoom items, keep the default of -1 and so are appended at the end in a merge.
            this.ContextMenu_Text_Character.MergeIndex = 4;
            this.ContextMenu_Text_Character.Name = "ContextMenu_Text_Character";
            resources.ApplyResources(this.ContextMenu_Text_Character, "ContextMenu_Text_Character");
            this.ContextMenu_Text_Character.Click += new EventHandler(this.ContextMenu_Text_Character_Click);

            this.ContextMenu_Text_Paragraph.MergeIndex = 5;
            this.ContextMenu_Text_Paragraph.Name = "ContextMenu_Text_Paragraph";
            resources.ApplyResources(this.ContextMenu_Text_Paragraph, "ContextMenu_Text_Paragraph");
            this.ContextMenu_Text_Paragraph.Click += new EventHandler(this.ContextMenu_Text_Paragraph_Click);

            this.ContextMenu_Text_BulletsAndNumbering.MergeIndex = 6;
            this.ContextMenu_Text_BulletsAndNumbering.Name = "ContextMenu_Text_BulletsAndNumbering";
            resources.ApplyResources(this.ContextMenu_Text_BulletsAndNumbering, "ContextMenu_Text_BulletsAndNumbering");
            this.ContextMenu_Text_BulletsAndNumbering.Click += new EventHandler(this.ContextMenu_Text_BulletsAndNumbering_Click);

            this.menuItem1.MergeIndex = 7;
            this.menuItem1.Name = "menuItem1";
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // The link edit and link open items follow menuItem1 in the list and have no
            // MergeIndex set, so they keep the default of -1.
            resources.ApplyResources(this.contextMenuLinkEdit, "contextMenuLinkEdit");
            this.contextMenuLinkEdit.Name = "contextMenuLinkEdit";
            this.contextMenuLinkEdit.Click += new EventHandler(this.contextMenuLinkEdit_Click);
            this.contextMenuLinkOpen.Name = "contextMenuLinkOpen";
            resources.ApplyResources(this.contextMenuLinkOpen, "contextMenuLinkOpen");
            this.contextMenuLinkOpen.Click += new EventHandler(this.contextMenuLinkOpen_Click);

            // InsertTable and TableProperties sit next to each other in the list, and their Click
            // handlers are separate methods.
            this.ContextMenu_Text_InsertTable.MergeIndex = 8;
            this.ContextMenu_Text_InsertTable.Name = "ContextMenu_Text_InsertTable";
            resources.ApplyResources(this.ContextMenu_Text_InsertTable, "ContextMenu_Text_InsertTable");
            this.ContextMenu_Text_InsertTable.Click += new EventHandler(this.ContextMenu_Text_InsertTable_Click);

            this.ContextMenu_Text_TableProperties.MergeIndex = 9;
            this.ContextMenu_Text_TableProperties.Name = "ContextMenu_Text_TableProperties";
            resources.ApplyResources(this.ContextMenu_Text_TableProperties, "ContextMenu_Text_TableProperties");
            this.ContextMenu_Text_TableProperties.Click += new EventHandler(this.ContextMenu_Text_TableProperties_Click);

            this.separatorObjects.Name = "separatorObjects";
            resources.ApplyResources(this.separatorObjects, "separatorObjects");
            // The Diagram entry is only a parent. It has no Click handler, and its six children
            // (open, rename, a separator, cut, copy and delete) carry the actions.
            this.ContextMenu_Text_Diagram.DropDownItems.AddRange(new ToolStripItem[] { this.openToolStripMenuDiagram, this.renameToolStripMenuItem, this.toolStripSeparator14, this.cutToolStripMenuItem, this.copyToolStripMenuItem, this.deleteToolStripMenuItem });
            resources.ApplyResources(this.ContextMenu_Text_Diagram, "ContextMenu_Text_Diagram");
            this.ContextMenu_Text_Diagram.Name = "ContextMenu_Text_Diagram";
            this.openToolStripMenuDiagram.Name = "openToolStripMenuDiagram";
            resources.ApplyResources(this.openToolStripMenuDiagram, "openToolStripMenuDiagram");
            this.openToolStripMenuDiagram.Click += new EventHandler(this.openToolStripMenuDiagram_Click);
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.renameToolStripMenuItem.Click += new EventHandler(this.renameToolStripMenuItem_Click);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);

            // These children are listed without the this. prefix, but they name the same fields as
            // the this.-qualified references that follow. Of the four, toolStripMenuItem5 is the
            // only one that gets no Click handler in this method.
            this.ContextMenu_Text_Topic.DropDownItems.AddRange(new ToolStripItem[] { topicRenameToolStripMenuItem, topicDeleteToolStripMenuItem, toolStripMenuItem5, topicStylesToolStripMenuItem });
            resources.ApplyResources(this.ContextMenu_Text_Topic, "ContextMenu_Text_Topic");
            this.ContextMenu_Text_Topic.Name = "ContextMenu_Text_Topic";

            this.topicRenameToolStripMenuItem.Name = "topicRenameToolStripMenuItem";
            resources.ApplyResources(this.topicRenameToolStripMenuItem, "topicRenameToolStripMenuItem");
            this.topicRenameToolStripMenuItem.Click += new EventHandler(this.topicRenameToolStripMenuItem_Click);
            resources.ApplyResources(this.topicDeleteToolStripMenuItem, "topicDeleteToolStripMenuItem");
            this.topicDeleteToolStripMenuItem.Name = "topicDeleteToolStripMenuItem";
            this.topicDeleteToolStripMenuItem.Click += new EventHandler(this.topicDeleteToolStripMenuItem_Click);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.topicStylesToolStripMenuItem.Name = "topicStylesToolStripMenuItem";
            resources.ApplyResources(this.topicStylesToolStripMenuItem, "topicStylesToolStripMenuItem");
            this.topicStylesToolStripMenuItem.Click += new EventHandler(this.topicStylesToolStripMenuItem_Click);

            // Idea opens a submenu that has a single child, open. Clicking the Idea entry itself
            // does nothing because no Click handler is attached to it.
            this.ContextMenu_Text_Idea.DropDownItems.AddRange(new ToolStripItem[] { openToolStripMenuIdea });
            resources.ApplyResources(this.ContextMenu_Text_Idea, "ContextMenu_Text_Idea");
            this.ContextMenu_Text_Idea.Name = "ContextMenu_Text_Idea";
            this.openToolStripMenuIdea.Name = "openToolStripMenuIdea";
            resources.ApplyResources(this.openToolStripMenuIdea, "openToolStripMenuIdea");
            this.openToolStripMenuIdea.Click += new EventHandler(this.openToolStripMenuIdea_Click);
            // Refine and Source, unlike the Diagram, Topic and Idea entries above them, act
            // directly through their own Click handlers and have no submenu.
            resources.ApplyResources(this.ContextMenu_Text_Refine, "ContextMenu_Text_Refine");
            this.ContextMenu_Text_Refine.Name = "ContextMenu_Text_Refine";
            this.ContextMenu_Text_Refine.Click += new EventHandler(this.ContextMenu_Text_Refine_Click);
            this.ContextMenu_Text_Source.Name = "ContextMenu_Text_Source";
            resources.ApplyResources(this.ContextMenu_Text_Source, "ContextMenu_Text_Source");
            this.ContextMenu_Text_Source.Click += new EventHandler(this.ContextMenu_Text_Source_Click);
            // The text-frame menu offers only cut, copy and paste, with MergeIndex values 0, 1 and
            // 2 that match their list positions.
            this.ContextMenu_TextFrames.Items.AddRange(new ToolStripItem[] { this.ContextMenu_TextFrames_Cut, this.ContextMenu_TextFrames_Copy, this.ContextMenu_TextFrames_Paste });
            this.ContextMenu_TextFrames.Name = "ContextMenu_TextFrames";
            resources.ApplyResources(this.ContextMenu_TextFrames, "ContextMenu_TextFrames");
            // Only Opening is handled here. Its handler can cancel the menu before it shows, and
            // nothing runs when this menu closes.
            this.ContextMenu_TextFrames.Opening += new CancelEventHandler(this.ContextMenu_TextFrames_Opening);
            this.ContextMenu_TextFrames_Cut.MergeIndex = 0;
            this.ContextMenu_TextFrames_Cut.Name = "ContextMenu_TextFrames_Cut";
            resources.ApplyResources(this.ContextMenu_TextFrames_Cut, "ContextMenu_TextFrames_Cut");
            this.ContextMenu_TextFrames_Cut.Click += new EventHandler(this.ContextMenu_TextFrames_Cut_Click);

            this.ContextMenu_TextFrames_Copy.MergeIndex = 1;
            this.ContextMenu_TextFrames_Copy.Name = "ContextMenu_TextFrames_Copy";
            resources.ApplyResources(this.ContextMenu_TextFrames_Copy, "ContextMenu_TextFrames_Copy");
            this.ContextMenu_TextFrames_Copy.Click += new EventHandler(this.ContextMenu_TextFrames_Copy_Click);

            this.ContextMenu_TextFrames_Paste.MergeIndex = 2;
            this.ContextMenu_TextFrames_Paste.Name = "ContextMenu_TextFrames_Paste";
            resources.ApplyResources(this.ContextMenu_TextFrames_Paste, "ContextMenu_TextFrames_Paste");
            this.ContextMenu_TextFrames_Paste.Click += new EventHandler(this.ContextMenu_TextFrames_Paste_Click);

            // The image menu has five entries: cut, copy and paste, then menuItem2, then Format
            // Image.
            this.ContextMenu_Images.Items.AddRange(new ToolStripItem[] { this.ContextMenu_Images_Cut, this.ContextMenu_Images_Copy, this.ContextMenu_Images_Paste, this.menuItem2, this.ContextMenu_Images_FormatImage });
            this.ContextMenu_Images.Name = "ContextMenu_Images";
            resources.ApplyResources(this.ContextMenu_Images, "ContextMenu_Images");
            this.ContextMenu_Images.Opening += new CancelEventHandler(this.ContextMenu_Images_Opening);
            // Here the MergeIndex values run from 0 to 4 without a gap, one per entry in list
            // order, menuItem2 included.
            this.ContextMenu_Images_Cut.MergeIndex = 0;
            this.ContextMenu_Images_Cut.Name = "ContextMenu_Images_Cut";
            resources.ApplyResources(this.ContextMenu_Images_Cut, "ContextMenu_Images_Cut");
            this.ContextMenu_Images_Cut.Click += new EventHandler(this.ContextMenu_Images_Cut_Click);

            this.ContextMenu_Images_Copy.MergeIndex = 1;
            this.ContextMenu_Images_Copy.Name = "ContextMenu_Images_Copy";
            resources.ApplyResources(this.ContextMenu_Images_Copy, "ContextMenu_Images_Copy");
            this.ContextMenu_Images_Copy.Click += new EventHandler(this.ContextMenu_Images_Copy_Click);

            this.ContextMenu_Images_Paste.MergeIndex = 2;
            this.ContextMenu_Images_Paste.Name = "ContextMenu_Images_Paste";
            resources.ApplyResources(this.ContextMenu_Images_Paste, "ContextMenu_Images_Paste");
            this.ContextMenu_Images_Paste.Click += new EventHandler(this.ContextMenu_Images_Paste_Click);
            this.menuItem2.MergeIndex = 3;
            this.menuItem2.Name = "menuItem2";
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.ContextMenu_Images_FormatImage.MergeIndex = 4;
            this.ContextMenu_Images_FormatImage.Name = "ContextMenu_Images_FormatImage";
            resources.ApplyResources(this.ContextMenu_Images_FormatImage, "ContextMenu_Images_FormatImage");
            this.ContextMenu_Images_FormatImage.Click += new EventHandler(this.ContextMenu_Images_FormatImage_Click);

            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            // Orientation and RowMargin are assigned after ApplyResources, so these code values
            // win over the resource file's values for this panel.
            this.BottomToolStripPanel.Orientation = Orientation.Horizontal;
            // Padding(3, 0, 0, 0) puts 3 pixels of margin on the left of each row in the panel and
            // none on the other three sides.
            this.BottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);

            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);

            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            // The right and left panels are also set to Horizontal here, which matches the top and
            // bottom panels rather than giving them a vertical layout.
            this.RightToolStripPanel.Orientation = Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);

            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);

            // ContentPanel takes all of its settings from the resource file, and no property is
            // assigned in code.
            resources.ApplyResources(this.ContentPanel, "ContentPanel");

            //
            // ribbon1
            //
            this.ribbon1.BackColor = Color.LightSteelBlue;
            // BackColor and Cursor are set before ApplyResources, so a resource entry for ribbon1
            // can replace them. Minimized and Name, set after the call, keep their code values.
            this.ribbon1.Cursor = Cursors.Default;
            resources.ApplyResources(this.ribbon1, "ribbon1");
            // Minimized is assigned after ApplyResources, so the ribbon always starts expanded,
            // even if the resource file stores a different value.
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";

            this.ribbon1.OrbDropDown.BackColor = System.Drawing.SystemColors.Control;
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            // GetObject returns an object that must be unboxed here. If the key is missing,
            // unboxing null to Point throws NullReferenceException, and a stored value of another
            // type throws InvalidCastException.
            this.ribbon1.OrbDropDown.Location = ((System.Drawing.Point)(resources.GetObject("ribbon1.OrbDropDown.Location")));
            // The orb menu shows 14 entries in Add order: New, Open, Save, Save As, a separator,
            // Recent, a separator, Print, a separator, Export, a separator, Help, About and Close.
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuNew);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuOpen);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuSave);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuSaveAs);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbRecentSeparator);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuRecent);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbPrintSeparator);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuPrint);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbSeparatorExport);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuExport);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbExportSeparator);       
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuHelp);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuAbout);
            this.ribbon1.OrbDropDown.MenuItems.Add(this.ribOrbMenuClose);
            this.ribbon1.OrbDropDown.Name = "";

            // OptionItems is a separate collection from MenuItems. The licence and options buttons
            // are kept apart from the 14 menu entries above.
            this.ribbon1.OrbDropDown.OptionItems.Add(this.ribOrbOptBtnLic);
            this.ribbon1.OrbDropDown.OptionItems.Add(this.ribOrbOptBtnOption);

            this.ribbon1.OrbDropDown.Size = ((System.Drawing.Size)(resources.GetObject("ribbon1.OrbDropDown.Size")));
            // Unboxing to int has the same edge case as the Point above: if the key is absent, the
            // cast throws NullReferenceException instead of giving 0.
            this.ribbon1.OrbDropDown.TabIndex = ((int)(resources.GetObject("ribbon1.OrbDropDown.TabIndex")));
            // OrbImage is set to null and OrbText to "File", both after ApplyResources ran for
            // ribbon1. The orb therefore shows this fixed text, whatever language the resource
            // file provides.
            this.ribbon1.OrbImage = null;
            this.ribbon1.OrbStyle = RibbonOrbStyle.Office_2010;
            this.ribbon1.OrbText = "File";
            // DropDownButtonItems fills the toolbar's drop-down list, and the Items collection
            // further down fills the visible buttons. The list has 19 entries in three groups
            // (file, editing and objects), separated by the Sep items, followed by the Min,
            // CheckAll and Reset commands.
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonSepFile);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuOpen);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonSave);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonPrint);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonReport);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonSepEditing);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonUndo);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonRedo);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonCopy);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonCut);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonPaste);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonSepIWB);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonDiagram);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonIdeas);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonTree);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonSep1);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonMin);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonCheckAll);
            this.ribbon1.QuickAcessToolbar.DropDownButtonItems.Add(this.ribQuickMenuRibbonReset);

            // Twelve buttons appear on the toolbar, each matching one entry in the drop-down list
            // above. Here Report comes before Print, while the drop-down list puts Print before
            // Report.
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickOpen);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickSave);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickUndo);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickRedo);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickCopy);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickCut);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickPaste);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickReport);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickPrint);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickDiagram);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickIdea);
            this.ribbon1.QuickAcessToolbar.Items.Add(this.ribBtnQuickTree);

            // The tab captions use 9-point regular Verdana. GraphicsUnit.Point makes the size
            // independent of screen resolution, and the last argument is the GDI character set.
            this.ribbon1.RibbonTabFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Tabs appear in Add order, so Home comes first and Wizard last. ribTabObjects is
            // added without the this. prefix but is the same field.
            this.ribbon1.Tabs.Add(this.ribTabHost);
            this.ribbon1.Tabs.Add(this.ribTabInsert);
            this.ribbon1.Tabs.Add(this.ribTabView);
            this.ribbon1.Tabs.Add(this.ribTabProduct);
            this.ribbon1.Tabs.Add(this.ribTableTools);
            this.ribbon1.Tabs.Add(ribTabObjects);
            this.ribbon1.Tabs.Add(this.ribTabWizard);
            // Padding(12, 26, 20, 0) leaves 12 pixels on the left, 26 above and 20 on the right of
            // the tab strip, with nothing below.
            this.ribbon1.TabsMargin = new System.Windows.Forms.Padding(12, 26, 20, 0);
            this.ribbon1.Tag = "ribbon";
            this.ribbon1.ThemeColor = RibbonTheme.Blue;
            // These three subscriptions make frmMain react when the user switches tabs, when the
            // mouse enters the ribbon and when the ribbon changes size. Each runs again if this
            // method is called twice.
            this.ribbon1.ActiveTabChanged += new System.EventHandler(this.ribbon1_ActiveTabChanged);
            this.ribbon1.MouseEnter += new EventHandler(this.ribbon1_MouseEnter);
            this.ribbon1.Resize += new EventHandler(this.ribbon1_Resize);
            // 
            // ribOrbMenuNew
            // 
            this.ribOrbMenuNew.DropDownArrowDirection = RibbonArrowDirection.Left;
            // New is a split button with ribSepNewTitle as its first drop-down child. The arrow
            // half opens that list, and the main half has no Click handler in this method.
            this.ribOrbMenuNew.DropDownItems.Add(this.ribSepNewTitle);
            // Each orb button loads both a large Image and a SmallImage from resources. A missing
            // key gives null, and the cast of null to Image leaves the button without that picture
            // rather than throwing.
            this.ribOrbMenuNew.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuNew.Image")));
            this.ribOrbMenuNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuNew.SmallImage")));
            this.ribOrbMenuNew.Style = RibbonButtonStyle.SplitDropDown;
            resources.ApplyResources(this.ribOrbMenuNew, "ribOrbMenuNew");

            //
            // ribSepNewTitle
            // 
            resources.ApplyResources(ribSepNewTitle, "ribSepNewTitle");
            // 
            // ribOrbMenuOpen
            // 
            this.ribOrbMenuOpen.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribOrbMenuOpen.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuOpen.Image")));
            this.ribOrbMenuOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuOpen.SmallImage")));
            resources.ApplyResources(this.ribOrbMenuOpen, "ribOrbMenuOpen");
            this.ribOrbMenuOpen.Click += new System.EventHandler(this.ribOrbMenuOpen_Click);

            // 
            // ribOrbMenuSave
            // 
            this.ribOrbMenuSave.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribOrbMenuSave.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuSave.Image")));
            this.ribOrbMenuSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuSave.SmallImage")));
            resources.ApplyResources(this.ribOrbMenuSave, "ribOrbMenuSave");
            this.ribOrbMenuSave.Click += new System.EventHandler(this.ribOrbMenuSave_Click);

            // 
            // ribOrbMenuSaveAs
            // 
            this.ribOrbMenuSaveAs.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribOrbMenuSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuSaveAs.Image")));
            this.ribOrbMenuSaveAs.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuSaveAs.SmallImage")));
            resources.ApplyResources(this.ribOrbMenuSaveAs, "ribOrbMenuSaveAs");
            this.ribOrbMenuSaveAs.Click += new System.EventHandler(this.ribOrbMenuSaveAs_Click);

            // 
            // ribOrbMenuRecent
            // 
            this.ribOrbMenuRecent.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribOrbMenuRecent.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuRecent.Image")));
            this.ribOrbMenuRecent.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuRecent.SmallImage")));
            // Recent is also a split button, but this method adds no children to it.
            this.ribOrbMenuRecent.Style = RibbonButtonStyle.SplitDropDown;
            resources.ApplyResources(this.ribOrbMenuRecent, "ribOrbMenuRecent");

            // 
            // ribbonOrbMenuPrint
            // 
            this.ribbonOrbMenuPrint.DropDownArrowDirection = RibbonArrowDirection.Left;
            // Print opens three description items: Print, Page Setup and Print Preview. Each of
            // the three has its own Click handler, while the Print button itself has none.
            this.ribbonOrbMenuPrint.DropDownItems.Add(this.ribDescriptionMenuPrint);
            this.ribbonOrbMenuPrint.DropDownItems.Add(this.ribDescriptionMenuPageSetup);
            this.ribbonOrbMenuPrint.DropDownItems.Add(this.ribDescriptionMenuPrintPreview);
            this.ribbonOrbMenuPrint.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuPrint.Image")));
            this.ribbonOrbMenuPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuPrint.SmallImage")));
            this.ribbonOrbMenuPrint.Style = RibbonButtonStyle.SplitDropDown;
            resources.ApplyResources(this.ribbonOrbMenuPrint, "ribbonOrbMenuPrint");

            // 
            // ribDescriptionMenuPrint
            // 
            this.ribDescriptionMenuPrint.DescriptionBounds = new System.Drawing.Rectangle(30, 25, 331, 28);
            this.ribDescriptionMenuPrint.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribDescriptionMenuPrint.Image = ((System.Drawing.Image)(resources.GetObject("ribDescriptionMenuPrint.Image")));
            this.ribDescriptionMenuPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribDescriptionMenuPrint.SmallImage")));
            resources.ApplyResources(this.ribDescriptionMenuPrint, "ribDescriptionMenuPrint");
            this.ribDescriptionMenuPrint.Click += new System.EventHandler(this.ribDescriptionMenuPrint_Click);

            // 
            // ribDescriptionMenuPageSetup
            // 
            this.ribDescriptionMenuPageSetup.Description = "Настройка параметров страницы документа для вывода на печать";
            this.ribDescriptionMenuPageSetup.DescriptionBounds = new System.Drawing.Rectangle(30, 78, 331, 28);
            this.ribDescriptionMenuPageSetup.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribDescriptionMenuPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("ribDescriptionMenuPageSetup.Image")));
            this.ribDescriptionMenuPageSetup.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribDescriptionMenuPageSetup.SmallImage")));
            resources.ApplyResources(this.ribDescriptionMenuPageSetup, "ribDescriptionMenuPageSetup");
            this.ribDescriptionMenuPageSetup.Click += new System.EventHandler(this.ribDescriptionMenuPageSetup_Click);

            // 
            // ribDescriptionMenuPrintPreview
            // 
            this.ribDescriptionMenuPrintPreview.Description = "Просмотр документа и внесение изменений перед печатью";
            this.ribDescriptionMenuPrintPreview.DescriptionBounds = new System.Drawing.Rectangle(30, 131, 331, 28);
            this.ribDescriptionMenuPrintPreview.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribDescriptionMenuPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("ribDescriptionMenuPrintPreview.Image")));
            this.ribDescriptionMenuPrintPreview.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribDescriptionMenuPrintPreview.SmallImage")));
            resources.ApplyResources(this.ribDescriptionMenuPrintPreview, "ribDescriptionMenuPrintPreview");
            this.ribDescriptionMenuPrintPreview.Click += new System.EventHandler(this.ribDescriptionMenuPrintPreview_Click);

            // 
            // ribOrbMenuExport
            // 
            this.ribOrbMenuExport.DropDownArrowDirection = RibbonArrowDirection.Left;
            // Export lists a separator first, then the HTML and RTF items. Only the two format
            // items have Click handlers.
            this.ribOrbMenuExport.DropDownItems.Add(this.ribExportSep);
            this.ribOrbMenuExport.DropDownItems.Add(this.ribExportHtml);
            this.ribOrbMenuExport.DropDownItems.Add(this.ribExportRtf);
            this.ribOrbMenuExport.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuExport.Image")));
            this.ribOrbMenuExport.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuExport.SmallImage")));
            this.ribOrbMenuExport.Style = RibbonButtonStyle.SplitDropDown;
            resources.ApplyResources(this.ribOrbMenuExport, "ribOrbMenuExport");

            // ribExportSep
            // 
            resources.ApplyResources(ribExportSep, "ribExportSep");
            // 
            // ribExportHtml
            // 
            this.ribExportHtml.Description = "HTML формат";
            // The export rows start at y = 45 and the next is at 45 + 53 = 98, the same 53-pixel
            // step as the print rows. The first row sits 20 pixels lower than Print's first row,
            // which begins at 25 with no separator above it.
            this.ribExportHtml.DescriptionBounds = new System.Drawing.Rectangle(30, 45, 331, 28);
            this.ribExportHtml.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribExportHtml.Image = ((System.Drawing.Image)(resources.GetObject("ribExportHtml.Image")));
            this.ribExportHtml.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribExportHtml.SmallImage")));
            resources.ApplyResources(this.ribExportHtml, "ribExportHtml");
            this.ribExportHtml.Click += new System.EventHandler(this.ribExportHtml_Click);

            // 
            // ribExportRtf
            // 
            this.ribExportRtf.Description = "RTF документ";
            this.ribExportRtf.DescriptionBounds = new System.Drawing.Rectangle(30, 98, 331, 28);
            this.ribExportRtf.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribExportRtf.Image = ((System.Drawing.Image)(resources.GetObject("ribExportRtf.Image")));
            this.ribExportRtf.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribExportRtf.SmallImage")));
            resources.ApplyResources(this.ribExportRtf, "ribExportRtf");
            this.ribExportRtf.Click += new System.EventHandler(this.ribExportRtf_Click);

            // 
            // ribOrbMenuHelp
            // 
            this.ribOrbMenuHelp.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribOrbMenuHelp.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuHelp.Image")));
            this.ribOrbMenuHelp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuHelp.SmallImage")));
            resources.ApplyResources(this.ribOrbMenuHelp, "ribOrbMenuHelp");
            this.ribOrbMenuHelp.Click += new System.EventHandler(this.ribOrbMenuHelp_Click);
            // 
            // ribOrbMenuAbout
            // 
            this.ribOrbMenuAbout.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribOrbMenuAbout.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuAbout.Image")));
            this.ribOrbMenuAbout.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuAbout.SmallImage")));
            resources.ApplyResources(this.ribOrbMenuAbout, "ribOrbMenuAbout");
            this.ribOrbMenuAbout.Click += new System.EventHandler(this.ribOrbMenuAbout_Click);
            // 
            // ribOrbMenuClose
            // 
            this.ribOrbMenuClose.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuClose.Image")));
            this.ribOrbMenuClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbMenuClose.SmallImage")));
            resources.ApplyResources(this.ribOrbMenuClose, "ribOrbMenuClose");
            this.ribOrbMenuClose.Click += new System.EventHandler(this.ribOrbMenuClose_Click);

            // 
            // ribOrbOptBtnLic
            // 
            this.ribOrbOptBtnLic.DrawIconsBar = false;
            this.ribOrbOptBtnLic.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbOptBtnLic.Image")));
            this.ribOrbOptBtnLic.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbOptBtnLic.SmallImage")));
            resources.ApplyResources(this.ribOrbOptBtnLic, "ribOrbOptBtnLic");
            this.ribOrbOptBtnLic.Click += new System.EventHandler(this.ribOrbOptBtnLic_Click);

            // 
            // ribOrbOptBtnOption
            // 
            this.ribOrbOptBtnOption.Image = ((System.Drawing.Image)(resources.GetObject("ribOrbOptBtnOption.Image")));
            this.ribOrbOptBtnOption.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribOrbOptBtnOption.SmallImage")));
            resources.ApplyResources(this.ribOrbOptBtnOption, "ribOrbOptBtnOption");
            this.ribOrbOptBtnOption.Click += new System.EventHandler(this.ribOrbOptBtnOption_Click);

            // 
            // ribQuickMenuRibbonSepFile
            // 
            resources.ApplyResources(this.ribQuickMenuRibbonSepFile, "ribQuickMenuRibbonSepFile");
            // 
            // ribQuickMenuOpen
            // 
            this.ribQuickMenuOpen.CheckedGroup = "0";
            this.ribQuickMenuOpen.Image = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuOpen.Image")));
            // Tag is set to "1" only on the Open, Save, Print, Report and Undo entries. Redo,
            // Copy, Cut, Paste, Diagram, Ideas and Tree get no Tag here.
            this.ribQuickMenuOpen.Tag = "1";
            resources.ApplyResources(this.ribQuickMenuOpen, "ribQuickMenuOpen");
            // Value repeats the field's own name, so code that reads Value sees a string identical
            // to the member name. Renaming the field without changing this literal breaks that
            // match.
            this.ribQuickMenuOpen.Value = "ribQuickMenuOpen";
            // 
            // ribQuickMenuRibbonSave
            // 
            this.ribQuickMenuRibbonSave.CheckedGroup = "1";
            this.ribQuickMenuRibbonSave.Image = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonSave.Image")));
            this.ribQuickMenuRibbonSave.Tag = "1";
            resources.ApplyResources(this.ribQuickMenuRibbonSave, "ribQuickMenuRibbonSave");
            this.ribQuickMenuRibbonSave.Value = "ribQuickMenuRibbonSave";
            // 
            // ribQuickMenuRibbonPrint
            // 
            this.ribQuickMenuRibbonPrint.Checked = true;
            this.ribQuickMenuRibbonPrint.CheckedGroup = "2";
            this.ribQuickMenuRibbonPrint.Image = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonPrint.Image")));
            this.ribQuickMenuRibbonPrint.Tag = "1";
            resources.ApplyResources(this.ribQuickMenuRibbonPrint, "ribQuickMenuRibbonPrint");
            this.ribQuickMenuRibbonPrint.Value = "ribQuickMenuRibbonPrint";

            // Report gets a Tag and a Value but no CheckedGroup and no image in this method,
            // unlike the Open, Save and Print entries before it.
            this.ribQuickMenuRibbonReport.Tag = "1";
            resources.ApplyResources(this.ribQuickMenuRibbonReport, "ribQuickMenuRibbonReport");
            this.ribQuickMenuRibbonReport.Value = "ribQuickMenuRibbonReport";


            // 
            // ribQuickMenuRibbonSepEditing
            // 
            resources.ApplyResources(this.ribQuickMenuRibbonSepEditing, "ribQuickMenuRibbonSepEditing");
            // 
            // ribQuickMenuRibbonUndo
            // 
            this.ribQuickMenuRibbonUndo.CheckedGroup = "6";
            this.ribQuickMenuRibbonUndo.Tag = "1";
            resources.ApplyResources(this.ribQuickMenuRibbonUndo, "ribQuickMenuRibbonUndo");
            this.ribQuickMenuRibbonUndo.Value = "ribQuickMenuRibbonUndo";
            // 
            // ribQuickMenuRibbonRedo
            // 
            this.ribQuickMenuRibbonRedo.CheckedGroup = "7";
            resources.ApplyResources(this.ribQuickMenuRibbonRedo, "ribQuickMenuRibbonRedo");
            this.ribQuickMenuRibbonRedo.Value = "ribQuickMenuRibbonRedo";
            // 
            // ribQuickMenuRibbonCopy
            // 
            this.ribQuickMenuRibbonCopy.CheckedGroup = "9";
            resources.ApplyResources(this.ribQuickMenuRibbonCopy, "ribQuickMenuRibbonCopy");
            this.ribQuickMenuRibbonCopy.Value = "ribQuickMenuRibbonCopy";
            // 
            // ribQuickMenuRibbonCut
            // 
            this.ribQuickMenuRibbonCut.CheckedGroup = "10";
            resources.ApplyResources(this.ribQuickMenuRibbonCut, "ribQuickMenuRibbonCut");
            this.ribQuickMenuRibbonCut.Value = "ribQuickMenuRibbonCut";
            // 
            // ribQuickMenuRibbonPaste
            // 
            this.ribQuickMenuRibbonPaste.CheckedGroup = "11";
            resources.ApplyResources(this.ribQuickMenuRibbonPaste, "ribQuickMenuRibbonPaste");
            this.ribQuickMenuRibbonPaste.Value = "ribQuickMenuRibbonPaste";

            // 
            // ribQuickMenuRibbonSepIWB
            // 
            resources.ApplyResources(this.ribQuickMenuRibbonSepIWB, "ribQuickMenuRibbonSepIWB");
            // 
            // ribQuickMenuRibbonDiagram
            // 
            this.ribQuickMenuRibbonDiagram.CheckedGroup = "4";
            resources.ApplyResources(this.ribQuickMenuRibbonDiagram, "ribQuickMenuRibbonDiagram");
            this.ribQuickMenuRibbonDiagram.Value = "ribQuickMenuRibbonDiagram";
            // 
            // ribQuickMenuRibbonIdeas
            // 
            this.ribQuickMenuRibbonIdeas.CheckedGroup = "5";
            resources.ApplyResources(this.ribQuickMenuRibbonIdeas, "ribQuickMenuRibbonIdeas");
            this.ribQuickMenuRibbonIdeas.Value = "ribQuickMenuRibbonIdeas";
            // 
            // ribQuickMenuRibbonTree
            // 
            this.ribQuickMenuRibbonTree.CheckedGroup = "8";
            resources.ApplyResources(this.ribQuickMenuRibbonTree, "ribQuickMenuRibbonTree");
            this.ribQuickMenuRibbonTree.Value = "ribQuickMenuRibbonTree";

            // 
            // ribQuickMenuRibbonMin
            // 
            this.ribQuickMenuRibbonMin.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribQuickMenuRibbonMin.Image = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonMin.Image")));
            this.ribQuickMenuRibbonMin.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonMin.SmallImage")));
            resources.ApplyResources(this.ribQuickMenuRibbonMin, "ribQuickMenuRibbonMin");
            // 
            // ribQuickMenuRibbonCheckAll
            // 
            this.ribQuickMenuRibbonCheckAll.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribQuickMenuRibbonCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonCheckAll.Image")));
            this.ribQuickMenuRibbonCheckAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonCheckAll.SmallImage")));
            resources.ApplyResources(this.ribQuickMenuRibbonCheckAll, "ribQuickMenuRibbonCheckAll");
            // 
            // ribQuickMenuRibbonReset
            // 
            this.ribQuickMenuRibbonReset.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribQuickMenuRibbonReset.Image = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonReset.Image")));
            this.ribQuickMenuRibbonReset.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribQuickMenuRibbonReset.SmallImage")));
            resources.ApplyResources(this.ribQuickMenuRibbonReset, "ribQuickMenuRibbonReset");

            // 
            // ribBtnQuickOpen
            // 
            this.ribBtnQuickOpen.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickOpen.Image")));
            // Compact caps the button at its smallest size mode, so the toolbar cannot grow it to
            // show a caption beside the icon.
            this.ribBtnQuickOpen.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickOpen.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickOpen, "ribBtnQuickOpen");
            // Every toolbar button has its own Click handler. The drop-down entries above get none
            // in this method.
            this.ribBtnQuickOpen.Click += new System.EventHandler(this.ribBtnQuickOpen_Click);

            // 
            // ribBtnQuickSave
            // 
            this.ribBtnQuickSave.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickSave.Image")));
            this.ribBtnQuickSave.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickSave.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickSave, "ribBtnQuickSave");
            this.ribBtnQuickSave.Click += new System.EventHandler(this.ribBtnQuickSave_Click);

            // 
            // ribBtnQuickUndo
            // 
            this.ribBtnQuickUndo.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickUndo.Image")));
            this.ribBtnQuickUndo.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickUndo.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickUndo.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickUndo, "ribBtnQuickUndo");
            this.ribBtnQuickUndo.Click += new System.EventHandler(this.ribBtnQuickUndo_Click);

            // 
            // ribBtnQuickRedo
            // 
            this.ribBtnQuickRedo.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickRedo.Image")));
            this.ribBtnQuickRedo.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickRedo.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickRedo.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickRedo, "ribBtnQuickRedo");
            this.ribBtnQuickRedo.Click += new System.EventHandler(this.ribBtnQuickRedo_Click);

            // 
            // ribBtnQuickCopy
            // 
            this.ribBtnQuickCopy.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickCopy.Image")));
            this.ribBtnQuickCopy.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickCopy.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickCopy, "ribBtnQuickCopy");
            this.ribBtnQuickCopy.Click += new System.EventHandler(this.ribBtnQuickCopy_Click);

            // 
            // ribBtnQuickCut
            // 
            this.ribBtnQuickCut.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickCut.Image")));
            this.ribBtnQuickCut.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickCut.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickCut.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickCut, "ribBtnQuickCut");
            this.ribBtnQuickCut.Click += new System.EventHandler(this.ribBtnQuickCut_Click);

            // 
            // ribBtnQuickPaste
            // 
            this.ribBtnQuickPaste.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickPaste.Image")));
            this.ribBtnQuickPaste.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickPaste.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickPaste.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickPaste, "ribBtnQuickPaste");
            this.ribBtnQuickPaste.Click += new System.EventHandler(this.ribBtnQuickPaste_Click);

            // 
            // ribBtnQuickReport
            // 
            this.ribBtnQuickReport.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickReport.Image")));
            this.ribBtnQuickReport.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickReport.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickReport.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickReport, "ribBtnQuickReport");
            this.ribBtnQuickReport.Click += new System.EventHandler(this.ribBtnQuickReport_Click);

            // 
            // ribBtnQuickPrint
            // 
            this.ribBtnQuickPrint.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickPrint.Image")));
            this.ribBtnQuickPrint.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickPrint.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickPrint, "ribBtnQuickPrint");
            this.ribBtnQuickPrint.Click += new System.EventHandler(this.ribBtnQuickPrint_Click);
            // 
            // ribBtnQuickDiagram
            // 
            this.ribBtnQuickDiagram.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickDiagram.Image")));
            this.ribBtnQuickDiagram.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickDiagram.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickDiagram.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickDiagram, "ribBtnQuickDiagram");
            this.ribBtnQuickDiagram.Click += new System.EventHandler(this.ribBtnQuickDiagram_Click);
            // 
            // ribBtnQuickIdea
            // 
            this.ribBtnQuickIdea.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickIdea.Image")));
            this.ribBtnQuickIdea.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickIdea.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickIdea.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickIdea, "ribBtnQuickIdea");
            this.ribBtnQuickIdea.Click += new System.EventHandler(this.ribBtnQuickIdea_Click);
            // 
            // ribBtnQuickTree
            // 
            this.ribBtnQuickTree.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickTree.Image")));
            this.ribBtnQuickTree.MaxSizeMode = RibbonElementSizeMode.Compact;
            this.ribBtnQuickTree.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnQuickTree.SmallImage")));
            resources.ApplyResources(this.ribBtnQuickTree, "ribBtnQuickTree");
            this.ribBtnQuickTree.Click += new System.EventHandler(this.ribBtnQuickTree_Click);

            // 
            // ribTabHost
            // 
            this.ribTabHost.Panels.Add(this.ribPanelClipboard);
            this.ribTabHost.Panels.Add(this.ribPanelFont);
            this.ribTabHost.Panels.Add(this.ribPanelParagraph);
            this.ribTabHost.Panels.Add(this.ribPanelEditing);
            this.ribTabHost.Panels.Add(this.ribPanelStyles);
            resources.ApplyResources(this.ribTabHost, "ribTabHost");
            // Value "HOME" is assigned after ApplyResources, so it stays fixed for every culture
            // while the tab's caption can be localized.
            this.ribTabHost.Value = "HOME";

            // 
            // ribPanelClipboard
            // 
            this.ribPanelClipboard.ButtonMoreVisible = false;
            this.ribPanelClipboard.Image = ((System.Drawing.Image)(resources.GetObject("ribPanelClipboard.Image")));
            // The panel shows Paste, then a separator, then Cut, Copy and Paint, in that order.
            this.ribPanelClipboard.Items.Add(this.ribBtnPaste);
            this.ribPanelClipboard.Items.Add(this.ribSeparatorClipboard);
            this.ribPanelClipboard.Items.Add(this.ribBtnCut);
            this.ribPanelClipboard.Items.Add(this.ribBtnCopy);
            this.ribPanelClipboard.Items.Add(this.ribBtnPaint);
            resources.ApplyResources(this.ribPanelClipboard, "ribPanelClipboard");

            // 
            // ribBtnPaste
            // 
            this.ribBtnPaste.DropDownItems.Add(this.ribBtnPasteDrop);
            this.ribBtnPaste.DropDownItems.Add(this.ribBtnPasteSpecial);
            this.ribBtnPaste.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPaste.Image")));
            this.ribBtnPaste.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPaste.SmallImage")));
            this.ribBtnPaste.Style = RibbonButtonStyle.SplitDropDown;
            resources.ApplyResources(this.ribBtnPaste, "ribBtnPaste");
            this.ribBtnPaste.Click += new System.EventHandler(this.ribBtnPaste_Click);

            // 
            // ribBtnPasteDrop
            // 
            this.ribBtnPasteDrop.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribBtnPasteDrop.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPasteDrop.Image")));
            this.ribBtnPasteDrop.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPasteDrop.SmallImage")));
            resources.ApplyResources(this.ribBtnPasteDrop, "ribBtnPasteDrop");
            this.ribBtnPasteDrop.Click += new System.EventHandler(this.ribBtnPasteDrop_Click);

            // 
            // ribBtnPasteSpecial
            // 
            this.ribBtnPasteSpecial.DropDownArrowDirection = RibbonArrowDirection.Left;
            this.ribBtnPasteSpecial.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPasteSpecial.Image")));
            this.ribBtnPasteSpecial.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPasteSpecial.SmallImage")));
            resources.ApplyResources(this.ribBtnPasteSpecial, "ribBtnPasteSpecial");
            this.ribBtnPasteSpecial.Click += new System.EventHandler(this.ribBtnPasteSpecial_Click);

            // 
            // ribBtnCut
            // 
            this.ribBtnCut.Enabled = false;
            this.ribBtnCut.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnCut.Image")));
            // Cut, Copy and Paint are capped at Medium size. Paste has no cap set here, so it can
            // take the panel's large size.
            this.ribBtnCut.MaxSizeMode = RibbonElementSizeMode.Medium;
            this.ribBtnCut.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnCut.SmallImage")));
            resources.ApplyResources(this.ribBtnCut, "ribBtnCut");
            this.ribBtnCut.Click += new System.EventHandler(this.ribBtnCut_Click);

            // 
            // ribBtnCopy
            // 
            this.ribBtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnCopy.Image")));
            this.ribBtnCopy.MaxSizeMode = RibbonElementSizeMode.Medium;
            this.ribBtnCopy.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnCopy.SmallImage")));
            resources.ApplyResources(this.ribBtnCopy, "ribBtnCopy");
            this.ribBtnCopy.Click += new System.EventHandler(this.ribBtnCopy_Click);

            // 
            // ribBtnPaint
            // 
            this.ribBtnPaint.DropDownItems.Add(this.ribbonButtonList1);
            this.ribBtnPaint.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPaint.Image")));
            this.ribBtnPaint.MaxSizeMode = RibbonElementSizeMode.Medium;
            this.ribBtnPaint.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPaint.SmallImage")));
            resources.ApplyResources(this.ribBtnPaint, "ribBtnPaint");
            this.ribBtnPaint.Click += new System.EventHandler(this.ribBtnPaint_Click);

            // The list shows Large buttons. With FlowToBottom false, the buttons fill the list row
            // by row rather than column by column.
            this.ribbonButtonList1.ButtonsSizeMode = RibbonElementSizeMode.Large;
            this.ribbonButtonList1.FlowToBottom = false;
            // This Size counts items, not pixels: 7 across and 5 down gives 7 × 5 = 35 visible
            // cells when the list opens as a drop-down.
            this.ribbonButtonList1.ItemsSizeInDropwDownMode = new System.Drawing.Size(7, 5);

            // 
            // ribPanelFont
            // 
            this.ribPanelFont.ButtonMoreEnabled = false;
            this.ribPanelFont.ButtonMoreVisible = false;
            this.ribPanelFont.Image = ((System.Drawing.Image)(resources.GetObject("ribPanelFont.Image")));
            // The Font panel holds three item groups in order: font family, size and input.
            this.ribPanelFont.Items.Add(this.ribGrpFontFamily);
            this.ribPanelFont.Items.Add(this.ribGrpFntSize);
            this.ribPanelFont.Items.Add(this.ribGrpFntInput);
            resources.ApplyResources(this.ribPanelFont, "ribPanelFont");

            // 
            // ribGrpFontFamily
            // 
            this.ribGrpFontFamily.Items.Add(this.ribCmbFont);
            this.ribGrpFontFamily.Items.Add(this.ribCmbFontSize);

            // 
            // ribCmbFont
            // 
            this.ribCmbFont.AllowTextEdit = false;
            // DrawIconsBar is turned off, so the font list draws without an icon column beside its
            // entries.
            this.ribCmbFont.DrawIconsBar = false;
        }
    }
}
