/*
 * Builds the remaining ribbon structure of the main form from fields that already hold their
 * controls. It adds buttons, galleries, hosted controls and check boxes to their groups and
 * panels, and panels to the Insert, View, product and table-tools tabs. For each element it loads
 * images, applies localized values and attaches event handlers, all through one resource manager
 * created at the start. The order of the Add calls sets the order elements appear in. Every field
 * it touches must already hold an instance, and the method should run only once, because it only
 * appends items and handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace Id.TRIZ.Shell
{
	public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
	{

		/// <summary>
		/// Ribbon setup continues here; ApplyResources can override earlier property sets with
		/// values from the form's resources.
		/// </summary>
		private void InitializeRibbonTabs()
		{

			// One ComponentResourceManager, keyed to frmMain, serves every GetObject and
			// ApplyResources call below. It reads the form's resources for the current UI culture
			// and falls back to the neutral culture. GetObject returns null when a key is absent,
			// and the casts to Image then yield a null image. A resource entry under the key that
			// is not an Image makes the cast throw InvalidCastException and stops the rest of the
			// setup.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			// The font combo's drop-down holds one host item and no plain list entries. The real
			// font list is the list box that ribHostFont wraps a few lines below, so changes to
			// the font choices go to lstBoxFontName, not to ribCmbFont.DropDownItems.
			this.ribCmbFont.DropDownItems.Add(this.ribHostFont);
			// MaxSizeMode caps how large the ribbon may lay this element out, so the combo stays
			// compact even when the panel has room to grow. The same cap is used on most small
			// formatting buttons in this method.
			this.ribCmbFont.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribCmbFont.TextBoxText = "";
			// Handlers are attached with +=, so running this method a second time would attach
			// ribCmbFont_Click again and it would then fire twice per click. The same holds for
			// every handler below, and the Add calls would also duplicate items.
			this.ribCmbFont.Click += new System.EventHandler(this.ribCmbFont_Click);
			// 
			// ribHostFont
			// 
			this.ribHostFont.HostedControl = this.lstBoxFontName;
			// 
			// lstBoxFontName
			// 
			this.lstBoxFontName.BackColor = System.Drawing.SystemColors.InactiveBorder;
			// The list box is hosted inside a ribbon drop-down, so its look and cursor are set
			// here rather than through a normal form layout. The hand cursor applies only while
			// the pointer is over the list.
			this.lstBoxFontName.Cursor = System.Windows.Forms.Cursors.Hand;
			// With OwnerDrawFixed the list box does not paint item text itself. Items appear only
			// through a DrawItem handler, and every item gets the same fixed height.
			this.lstBoxFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			// Properties set on the next lines come after this call, so ForeColor,
			// FormattingEnabled and Name keep the values given here even if the resources hold
			// entries for them. BackColor, Cursor and DrawMode were set before it and can still be
			// replaced by resource entries.
			resources.ApplyResources(this.lstBoxFontName, "lstBoxFontName");
			this.lstBoxFontName.ForeColor = System.Drawing.Color.DarkBlue;
			this.lstBoxFontName.FormattingEnabled = true;
			this.lstBoxFontName.Name = "lstBoxFontName";
			this.lstBoxFontName.Click += new System.EventHandler(this.lstBoxFontName_Click);
			// MouseMove is attached next to Click, so the form can react while the pointer passes
			// over entries and not only when one is chosen.
			this.lstBoxFontName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstBoxFontName_MouseMove);
			// 
			// ribCmbFontSize
			// 
			this.ribCmbFontSize.DrawIconsBar = false;
			// The size combo draws no icon bar, and its text box width is fixed at 37 pixels. No
			// items or handlers are attached to it in this method, so its entries and its reaction
			// to input must be set up before it is used.
			this.ribCmbFontSize.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribCmbFontSize.TextBoxText = "";
			this.ribCmbFontSize.TextBoxWidth = 37;

			// 
			// ribGrpFntSize
			// 
			this.ribGrpFntSize.Items.Add(this.ribBtnFontShrink);
			// Items.Add order is display order. The shrink and grow buttons appear first, followed
			// by the two color buttons, all in one group.
			this.ribGrpFntSize.Items.Add(this.ribBtnFontGrow);

			this.ribGrpFntSize.Items.Add(this.ribColorBack);
			// Both color buttons sit in the same group, but only ribColorFore gets a drop-down
			// with a color picker. ribColorBack has a color value, ColorChanged and Click, but
			// nothing to pick from.
			this.ribGrpFntSize.Items.Add(this.ribColorFore);
			// 
			// ribBtnFontShrink
			// 
			this.ribBtnFontShrink.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontShrink.Image")));
			this.ribBtnFontShrink.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontShrink.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontShrink.SmallImage")));
			// Each button follows one pattern: large and small images from resources, the size
			// cap, ApplyResources for localized values, then the Click handler. Keeping the
			// handler last means a failing resource lookup stops the setup before any handler is
			// attached for that button.
			resources.ApplyResources(this.ribBtnFontShrink, "ribBtnFontShrink");
			this.ribBtnFontShrink.Click += new System.EventHandler(this.ribBtnFontShrink_Click);
			// 
			// ribBtnFontGrow
			// 
			this.ribBtnFontGrow.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontGrow.Image")));
			this.ribBtnFontGrow.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontGrow.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontGrow.SmallImage")));
			resources.ApplyResources(this.ribBtnFontGrow, "ribBtnFontGrow");
			this.ribBtnFontGrow.Click += new System.EventHandler(this.ribBtnFontGrow_Click);
			// 
			// ribColorBack
			// 
			this.ribColorBack.Color = System.Drawing.Color.Transparent;
			this.ribColorBack.Image = ((System.Drawing.Image)(resources.GetObject("ribColorBack.Image")));
			this.ribColorBack.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribColorBack.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribColorBack.SmallImage")));
			resources.ApplyResources(this.ribColorBack, "ribColorBack");
			// ColorChanged and Click are separate events, so setting Color in code, such as the
			// Transparent start value above, is a different path from the user pressing the
			// button.
			this.ribColorBack.ColorChanged += new System.EventHandler(this.ribColorBack_ColorChanged);
			this.ribColorBack.Click += new System.EventHandler(this.ribColorBack_Click);
			// 
			// ribColorFore
			// 
			this.ribColorFore.Color = System.Drawing.Color.Black;
			// The host item is the only drop-down entry. Opening the drop-down part of the
			// foreground button therefore shows colorPicker1, and the picked color comes back
			// through the picker's ColorSelected event, not through the ribbon button's own
			// events.
			this.ribColorFore.DropDownItems.Add(this.ribHostColorPicker);
			this.ribColorFore.Image = ((System.Drawing.Image)(resources.GetObject("ribColorFore.Image")));
			this.ribColorFore.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribColorFore.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribColorFore.SmallImage")));
			// SplitDropDown splits the button into two areas. The main area raises Click, and the
			// arrow opens the drop-down with the hosted color picker.
			this.ribColorFore.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
			resources.ApplyResources(this.ribColorFore, "ribColorFore");
			this.ribColorFore.ColorChanged += new System.EventHandler(this.ribColorFore_ColorChanged);
			this.ribColorFore.Click += new System.EventHandler(this.ribColorFore_Click);
			// 
			// ribHostColorPicker
			// 
			this.ribHostColorPicker.HostedControl = this.colorPicker1;
			// 
			// colorPicker1
			// 
			resources.ApplyResources(this.colorPicker1, "colorPicker1");
			// These three values are set after ApplyResources, so the picker always starts with no
			// color and an empty custom color list, whatever the resources hold. The zero-length
			// int array leaves no custom color slots filled.
			this.colorPicker1.Color = System.Drawing.Color.Empty;
			this.colorPicker1.CustomColors = new int[0];
			this.colorPicker1.Name = "colorPicker1";
			// ColorSelected uses the picker's own delegate type, colorSelected, instead of
			// EventHandler, so colorPicker1_ColorSelected must match that delegate's signature or
			// the form will not compile.
			this.colorPicker1.ColorSelected += new Id.Core.ColorPicker.ColorPicker.colorSelected(this.colorPicker1_ColorSelected);
			// 
			// ribGrpFntInput
			// 
			this.ribGrpFntInput.Items.Add(this.ribBtnFontBold);
			this.ribGrpFntInput.Items.Add(this.ribBtnFontItalic);
			this.ribGrpFntInput.Items.Add(this.ribBtnFontUnderLine);
			this.ribGrpFntInput.Items.Add(this.ribBtnFontStrike);
			this.ribGrpFntInput.Items.Add(this.ribBtnFontSubscript);
			// The six style buttons are added in order bold, italic, underline, strike, subscript,
			// superscript, and that is the order they appear in the group.
			this.ribGrpFntInput.Items.Add(this.ribBtnFontSuperScript);

			// ApplyResources for the group comes after its items are added. Resource values
			// therefore reach a group that already holds its six buttons.
			resources.ApplyResources(this.ribGrpFntInput, "ribGrpFntInput");
			// 
			// ribBtnFontBold
			// 
			this.ribBtnFontBold.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontBold.Image")));
			this.ribBtnFontBold.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontBold.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontBold.SmallImage")));
			resources.ApplyResources(this.ribBtnFontBold, "ribBtnFontBold");
			// ToolTipTitle is set after ApplyResources, so this literal wins over any resource
			// value for the title. It is display text only: setting it does not bind Ctrl+B to the
			// button.
			this.ribBtnFontBold.ToolTipTitle = "(Ctrl+B)";
			this.ribBtnFontBold.Click += new System.EventHandler(this.ribBtnFontBold_Click);
			// 
			// ribBtnFontItalic
			// 
			this.ribBtnFontItalic.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontItalic.Image")));
			this.ribBtnFontItalic.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontItalic.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontItalic.SmallImage")));
			resources.ApplyResources(this.ribBtnFontItalic, "ribBtnFontItalic");
			// As with bold, the shortcut shown in the tooltip title is plain text. Any key binding
			// for italic must be handled apart from this assignment.
			this.ribBtnFontItalic.ToolTipTitle = "(Ctrl+I)";
			this.ribBtnFontItalic.Click += new System.EventHandler(this.ribBtnFontItalic_Click);
			// 
			// ribBtnFontUnderLine
			// 
			this.ribBtnFontUnderLine.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontUnderLine.Image")));
			this.ribBtnFontUnderLine.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontUnderLine.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontUnderLine.SmallImage")));
			resources.ApplyResources(this.ribBtnFontUnderLine, "ribBtnFontUnderLine");
			this.ribBtnFontUnderLine.ToolTipTitle = "(Ctrl+U)";
			this.ribBtnFontUnderLine.Click += new System.EventHandler(this.ribBtnFontUnderLine_Click);
			// 
			// ribBtnFontStrike
			// 
			this.ribBtnFontStrike.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontStrike.Image")));
			this.ribBtnFontStrike.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontStrike.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontStrike.SmallImage")));
			resources.ApplyResources(this.ribBtnFontStrike, "ribBtnFontStrike");
			// Strike, subscript and superscript get no ToolTipTitle here, so any tooltip title for
			// them comes only from the form resources.
			this.ribBtnFontStrike.Click += new System.EventHandler(this.ribBtnFontStrike_Click);
			// 
			// ribBtnFontSubscript
			// 
			this.ribBtnFontSubscript.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontSubscript.Image")));
			this.ribBtnFontSubscript.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontSubscript.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontSubscript.SmallImage")));
			resources.ApplyResources(this.ribBtnFontSubscript, "ribBtnFontSubscript");
			this.ribBtnFontSubscript.Click += new System.EventHandler(this.ribBtnFontSubscript_Click);
			// 
			// ribBtnFontSuperScript
			// 
			this.ribBtnFontSuperScript.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFontSuperScript.Image")));
			this.ribBtnFontSuperScript.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnFontSuperScript.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFontSuperScript.SmallImage")));
			resources.ApplyResources(this.ribBtnFontSuperScript, "ribBtnFontSuperScript");
			this.ribBtnFontSuperScript.Click += new System.EventHandler(this.ribBtnFontSuperScript_Click);
			// 
			// ribPanelParagraph
			// 
			this.ribPanelParagraph.ButtonMoreVisible = false;
			// The paragraph panel holds three groups in this order: list formatting, alignment
			// buttons, indent buttons. ButtonMoreVisible false hides the panel's extra launcher
			// button, and every panel in this method sets it the same way.
			this.ribPanelParagraph.Items.Add(this.ribGroupFormatList);
			this.ribPanelParagraph.Items.Add(this.ribParButtons);
			this.ribPanelParagraph.Items.Add(this.ribGroupIndent);

			resources.ApplyResources(this.ribPanelParagraph, "ribPanelParagraph");

			// 
			// ribGroupFormatList
			// 

			this.ribGroupFormatList.Items.Add(this.ribBtnBulletList);
			// The bullet and number buttons share one group, so each list style sits next to its
			// counterpart in the ribbon.
			this.ribGroupFormatList.Items.Add(this.ribBtnNumberList);

			resources.ApplyResources(this.ribGroupFormatList, "ribGroupFormatList");
			// 
			// ribBtnBulletList
			// 
			this.ribBtnBulletList.DropDownItems.Add(this.ribBulletListSeparator);
			// The bullet drop-down lists a separator first, then the gallery of bullet styles,
			// then the dialog item, and that order is fixed by these Add calls.
			this.ribBtnBulletList.DropDownItems.Add(this.ribBtnListBulletList);
			this.ribBtnBulletList.DropDownItems.Add(this.ribBtnFormatDialog);
			this.ribBtnBulletList.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnBulletList.Image")));
			this.ribBtnBulletList.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnBulletList.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnBulletList.SmallImage")));
			// SplitDropDown lets the main area apply a bullet list through ribBtnBulletList_Click
			// while the arrow opens the gallery. Unlike ribBtnNumberList, this button gets no
			// ApplyResources call here, so no form resource values are applied to it.
			this.ribBtnBulletList.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
			this.ribBtnBulletList.Click += new System.EventHandler(this.ribBtnBulletList_Click);
			// 
			// ribBulletListSeparator
			// 
			resources.ApplyResources(this.ribBulletListSeparator, "ribBulletListSeparator");
			// 
			// ribBtnListBulletList
			// 

			this.ribBtnListBulletList.Buttons.Add(this.ribBtn_0);
			// The gallery shows its buttons in the order added, ribBtn_0 through ribBtn_4. Each
			// button's Tag below repeats its position as a string.
			this.ribBtnListBulletList.Buttons.Add(this.ribBtn_1);
			this.ribBtnListBulletList.Buttons.Add(this.ribBtn_2);
			this.ribBtnListBulletList.Buttons.Add(this.ribBtn_3);
			this.ribBtnListBulletList.Buttons.Add(this.ribBtn_4);

			// Gallery buttons are drawn at the large size, and FlowToBottom false makes them fill
			// along a row before moving down.
			this.ribBtnListBulletList.ButtonsSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
			this.ribBtnListBulletList.FlowToBottom = false;
			// The bullet gallery and the number gallery both use the same 7 by 5 value here, so
			// changing one layout without the other would make the two drop-downs differ.
			this.ribBtnListBulletList.ItemsSizeInDropwDownMode = new System.Drawing.Size(7, 5);
			// 
			// ribBtn_0
			// 
			this.ribBtn_0.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtn_0.Image = ((System.Drawing.Image)(resources.GetObject("ribBtn_0.Image")));
			this.ribBtn_0.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtn_0.SmallImage")));
			// Tag holds the button's index as a string, "0" for the first. A handler that reads
			// Tag gets text and must parse it; here each button also has its own Click handler.
			this.ribBtn_0.Tag = "0";
			// Each gallery button has its own handler, so adding a sixth bullet style needs a new
			// field, a new Add call above, a new Tag and a new handler.
			this.ribBtn_0.Click += new System.EventHandler(this.ribBtn_0_Click);
			// 
			// ribBtn_1
			// 
			this.ribBtn_1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtn_1.Image = ((System.Drawing.Image)(resources.GetObject("ribBtn_1.Image")));
			this.ribBtn_1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtn_1.SmallImage")));
			this.ribBtn_1.Tag = "1";
			this.ribBtn_1.Click += new System.EventHandler(this.ribBtn_1_Click);
			// 
			// ribBtn_2
			// 
			this.ribBtn_2.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtn_2.Image = ((System.Drawing.Image)(resources.GetObject("ribBtn_2.Image")));
			this.ribBtn_2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtn_2.SmallImage")));
			this.ribBtn_2.Tag = "2";
			this.ribBtn_2.Click += new System.EventHandler(this.ribBtn_2_Click);
			// 
			// ribBtn_3
			// 
			this.ribBtn_3.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtn_3.Image = ((System.Drawing.Image)(resources.GetObject("ribBtn_3.Image")));
			this.ribBtn_3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtn_3.SmallImage")));
			this.ribBtn_3.Tag = "3";
			this.ribBtn_3.Click += new System.EventHandler(this.ribBtn_3_Click);
			// 
			// ribBtn_4
			// 
			this.ribBtn_4.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtn_4.Image = ((System.Drawing.Image)(resources.GetObject("ribBtn_4.Image")));
			this.ribBtn_4.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtn_4.SmallImage")));
			this.ribBtn_4.Tag = "4";
			this.ribBtn_4.Click += new System.EventHandler(this.ribBtn_4_Click);
			// 
			// ribBtnFormatDialog
			// 
			this.ribBtnFormatDialog.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnFormatDialog.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFormatDialog.Image")));
			this.ribBtnFormatDialog.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFormatDialog.SmallImage")));
			resources.ApplyResources(this.ribBtnFormatDialog, "ribBtnFormatDialog");
			this.ribBtnFormatDialog.Click += new System.EventHandler(this.ribBtnFormatDialog_Click);
			// 
			// ribBtnNumberList
			// 
			this.ribBtnNumberList.DropDownItems.Add(this.ribNumberListSeparator);
			this.ribBtnNumberList.DropDownItems.Add(this.ribBtnListNumberList);
			this.ribBtnNumberList.DropDownItems.Add(this.ribBtnNumerListDialog);
			this.ribBtnNumberList.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNumberList.Image")));
			this.ribBtnNumberList.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnNumberList.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNumberList.SmallImage")));
			this.ribBtnNumberList.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
			// The number list button matches the bullet button in layout: split style, compact
			// cap, and a drop-down of separator, gallery and dialog item. This one also gets
			// localized values through ApplyResources.
			resources.ApplyResources(this.ribBtnNumberList, "ribBtnNumberList");
			this.ribBtnNumberList.Click += new System.EventHandler(this.ribBtnNumberList_Click);
			// 
			// ribNumberListSeparator
			// 
			resources.ApplyResources(this.ribNumberListSeparator, "ribNumberListSeparator");
			// 
			// ribBtnListNumberList
			// 
			this.ribBtnListNumberList.Buttons.Add(this.ribBtnNum_0);
			// The numbering gallery holds four styles, ribBtnNum_0 to ribBtnNum_3, one fewer than
			// the bullet gallery.
			this.ribBtnListNumberList.Buttons.Add(this.ribBtnNum_1);
			this.ribBtnListNumberList.Buttons.Add(this.ribBtnNum_2);
			this.ribBtnListNumberList.Buttons.Add(this.ribBtnNum_3);

			this.ribBtnListNumberList.ButtonsSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
			this.ribBtnListNumberList.FlowToBottom = false;
			this.ribBtnListNumberList.ItemsSizeInDropwDownMode = new System.Drawing.Size(7, 5);
			// 
			// ribBtnNum_0
			// 
			this.ribBtnNum_0.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnNum_0.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_0.Image")));
			this.ribBtnNum_0.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_0.SmallImage")));
			// Tag values restart at "0" for the numbering gallery, so a tag alone does not tell a
			// bullet button from a number button; the handler it reaches does.
			this.ribBtnNum_0.Tag = "0";
			this.ribBtnNum_0.Click += new System.EventHandler(this.ribBtnNum_0_Click);
			// 
			// ribBtnNum_1
			// 
			this.ribBtnNum_1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnNum_1.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_1.Image")));
			this.ribBtnNum_1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_1.SmallImage")));
			this.ribBtnNum_1.Tag = "1";
			this.ribBtnNum_1.Click += new System.EventHandler(this.ribBtnNum_1_Click);
			// 
			// ribBtnNum_2
			// 
			this.ribBtnNum_2.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnNum_2.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_2.Image")));
			this.ribBtnNum_2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_2.SmallImage")));
			this.ribBtnNum_2.Tag = "2";
			this.ribBtnNum_2.Click += new System.EventHandler(this.ribBtnNum_2_Click);
			// 
			// ribBtnNum_3
			// 
			this.ribBtnNum_3.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnNum_3.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_3.Image")));
			this.ribBtnNum_3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNum_3.SmallImage")));
			this.ribBtnNum_3.Tag = "3";
			this.ribBtnNum_3.Click += new System.EventHandler(this.ribBtnNum_3_Click);
			// 
			// ribBtnNumerListDialog
			// 
			this.ribBtnNumerListDialog.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnNumerListDialog.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNumerListDialog.Image")));
			this.ribBtnNumerListDialog.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNumerListDialog.SmallImage")));
			resources.ApplyResources(this.ribBtnNumerListDialog, "ribBtnNumerListDialog");
			this.ribBtnNumerListDialog.Click += new System.EventHandler(this.ribBtnNumerListDialog_Click);
			// 
			// ribParButtons
			// 

			this.ribParButtons.DrawBackground = false;
			// Left, center, right and justify alignment appear in the order added. The group's
			// background drawing is switched off just above.
			this.ribParButtons.Items.Add(this.ribParLeft);
			this.ribParButtons.Items.Add(this.ribParCenter);
			this.ribParButtons.Items.Add(this.ribParRight);
			this.ribParButtons.Items.Add(this.ribParJustify);

			resources.ApplyResources(this.ribParButtons, "ribParButtons");
			// 
			// ribParLeft
			// 
			this.ribParLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribParLeft.Image")));
			this.ribParLeft.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribParLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribParLeft.SmallImage")));
			resources.ApplyResources(this.ribParLeft, "ribParLeft");
			// Each alignment button calls its own handler. Nothing in this method groups them into
			// a toggle set, so keeping only one marked as active is left to those handlers.
			this.ribParLeft.Click += new System.EventHandler(this.ribParLeft_Click);
			// 
			// ribParCenter
			// 
			this.ribParCenter.Image = ((System.Drawing.Image)(resources.GetObject("ribParCenter.Image")));
			this.ribParCenter.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribParCenter.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribParCenter.SmallImage")));
			resources.ApplyResources(this.ribParCenter, "ribParCenter");
			this.ribParCenter.Click += new System.EventHandler(this.ribParCenter_Click);
			// 
			// ribParRight
			// 
			this.ribParRight.Image = ((System.Drawing.Image)(resources.GetObject("ribParRight.Image")));
			this.ribParRight.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribParRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribParRight.SmallImage")));
			resources.ApplyResources(this.ribParRight, "ribParRight");
			this.ribParRight.Click += new System.EventHandler(this.ribParRight_Click);
			// 
			// ribParJustify
			// 
			this.ribParJustify.Image = ((System.Drawing.Image)(resources.GetObject("ribParJustify.Image")));
			this.ribParJustify.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribParJustify.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribParJustify.SmallImage")));
			resources.ApplyResources(this.ribParJustify, "ribParJustify");
			this.ribParJustify.Click += new System.EventHandler(this.ribParJustify_Click);
			// 
			// ribGroupIndent
			// 
			this.ribGroupIndent.Items.Add(this.ribBtnIndentLeft);
			this.ribGroupIndent.Items.Add(this.ribBtnIndentRight);
			// The indent group also carries ribBtnShowChars, so it shows three buttons even though
			// only two deal with indent.
			this.ribGroupIndent.Items.Add(this.ribBtnShowChars);

			// 
			// ribBtnIndentLeft
			// 
			this.ribBtnIndentLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnIndentLeft.Image")));
			this.ribBtnIndentLeft.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnIndentLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnIndentLeft.SmallImage")));
			resources.ApplyResources(this.ribBtnIndentLeft, "ribBtnIndentLeft");
			this.ribBtnIndentLeft.Click += new System.EventHandler(this.ribBtnIndentLeft_Click);
			// 
			// ribBtnIndentRight
			// 
			this.ribBtnIndentRight.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnIndentRight.Image")));
			this.ribBtnIndentRight.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnIndentRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnIndentRight.SmallImage")));
			resources.ApplyResources(this.ribBtnIndentRight, "ribBtnIndentRight");
			this.ribBtnIndentRight.Click += new System.EventHandler(this.ribBtnIndentRight_Click);
			// 
			// ribBtnShowChars
			// 
			this.ribBtnShowChars.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnShowChars.Image")));
			this.ribBtnShowChars.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
			this.ribBtnShowChars.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnShowChars.SmallImage")));
			resources.ApplyResources(this.ribBtnShowChars, "ribBtnShowChars");
			this.ribBtnShowChars.Click += new System.EventHandler(this.ribBtnShowChars_Click);
			// 
			// ribPanelEditing
			// 
			this.ribPanelEditing.ButtonMoreVisible = false;
			this.ribPanelEditing.Items.Add(this.ribBtnFind);
			this.ribPanelEditing.Items.Add(this.ribBtnReplace);
			this.ribPanelEditing.Items.Add(this.ribBtnSelect);

			// Find, replace and select make up the editing panel. ApplyResources for the panel
			// comes after the Add calls, so resource values land on a panel that already holds its
			// three buttons.
			resources.ApplyResources(this.ribPanelEditing, "ribPanelEditing");
			// 
			// ribBtnFind
			// 
			this.ribBtnFind.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnFind.Image")));
			// MinSizeMode Large keeps the find button at full size even when the ribbon shrinks,
			// while replace and select below are capped at medium.
			this.ribBtnFind.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
			this.ribBtnFind.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnFind.SmallImage")));
			resources.ApplyResources(this.ribBtnFind, "ribBtnFind");
			// The tooltip title is set after ApplyResources, so this literal survives any resource
			// value. It shows text only and does not bind the key.
			this.ribBtnFind.ToolTipTitle = "(Ctrl+F)";
			this.ribBtnFind.Click += new System.EventHandler(this.ribBtnFind_Click);
			// 
			// ribBtnReplace
			// 
			this.ribBtnReplace.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnReplace.Image")));
			this.ribBtnReplace.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.ribBtnReplace.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnReplace.SmallImage")));
			resources.ApplyResources(this.ribBtnReplace, "ribBtnReplace");
			this.ribBtnReplace.ToolTipTitle = " (Ctrl+R)";
			this.ribBtnReplace.Click += new System.EventHandler(this.ribBtnReplace_Click);
			// 
			// ribBtnSelect
			// 
			this.ribBtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSelect.Image")));
			this.ribBtnSelect.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.ribBtnSelect.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSelect.SmallImage")));
			resources.ApplyResources(this.ribBtnSelect, "ribBtnSelect");
			this.ribBtnSelect.Click += new System.EventHandler(this.ribBtnSelect_Click);
			// 
			// ribPanelStyles
			// 
			this.ribPanelStyles.ButtonMoreVisible = false;
			this.ribPanelStyles.Items.Add(this.ribBtnStyles);

			resources.ApplyResources(this.ribPanelStyles, "ribPanelStyles");
			// 
			// ribBtnStyles
			// 
			this.ribBtnStyles.Enabled = false;
			this.ribBtnStyles.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnStyles.Image")));
			this.ribBtnStyles.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnStyles.SmallImage")));
			resources.ApplyResources(this.ribBtnStyles, "ribBtnStyles");
			// The styles button starts disabled, as set just above, so ribBtnStyles_Click cannot
			// fire until some code sets Enabled back to true.
			this.ribBtnStyles.Click += new System.EventHandler(this.ribBtnStyles_Click);
			// 
			// ribTabInsert
			// 
			this.ribTabInsert.Panels.Add(this.ribPanelPages);
			this.ribTabInsert.Panels.Add(this.ribPanelTables);
			this.ribTabInsert.Panels.Add(this.ribPanelImages);
			this.ribTabInsert.Panels.Add(this.ribPanelLinks);
			resources.ApplyResources(this.ribTabInsert, "ribTabInsert");
			// Value is set after ApplyResources, so the "INSERT" identifier can't be replaced by a
			// localized resource. Code that finds a tab by Value can rely on it in every culture.
			this.ribTabInsert.Value = "INSERT";
			// 
			// ribPanelPages
			// 
			this.ribPanelPages.ButtonMoreVisible = false;
			this.ribPanelPages.Items.Add(this.ribBtnPageBlank);
			this.ribPanelPages.Items.Add(this.ribBtnPageBreak);

			resources.ApplyResources(this.ribPanelPages, "ribPanelPages");
			// 
			// ribBtnPageBlank
			// 
			this.ribBtnPageBlank.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPageBlank.Image")));
			// Only the blank page button is capped at large. The page break button below sets no
			// size mode here.
			this.ribBtnPageBlank.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
			this.ribBtnPageBlank.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPageBlank.SmallImage")));
			resources.ApplyResources(this.ribBtnPageBlank, "ribBtnPageBlank");
			this.ribBtnPageBlank.Click += new System.EventHandler(this.ribBtnPageBlank_Click);
			// 
			// ribBtnPageBreak
			// 
			this.ribBtnPageBreak.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPageBreak.Image")));
			this.ribBtnPageBreak.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPageBreak.SmallImage")));
			resources.ApplyResources(this.ribBtnPageBreak, "ribBtnPageBreak");
			this.ribBtnPageBreak.Click += new System.EventHandler(this.ribBtnPageBreak_Click);
			// 
			// ribPanelTables
			// 
			this.ribPanelTables.ButtonMoreVisible = false;
			this.ribPanelTables.Items.Add(this.ribBtnTable);

			resources.ApplyResources(this.ribPanelTables, "ribPanelTables");
			// 
			// ribBtnTable
			// 
			this.ribBtnTable.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnTable.Image")));
			this.ribBtnTable.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnTable.SmallImage")));
			resources.ApplyResources(this.ribBtnTable, "ribBtnTable");
			// The tables panel has only one entry, the table button, which raises
			// ribBtnTable_Click; there is no drop-down here.
			this.ribBtnTable.Click += new System.EventHandler(this.ribBtnTable_Click);
			// 
			// ribPanelImages
			// 
			this.ribPanelImages.ButtonMoreVisible = false;
			this.ribPanelImages.Items.Add(this.ribBtnImage);

			resources.ApplyResources(this.ribPanelImages, "ribPanelImages");
			// 
			// ribBtnImage
			// 
			this.ribBtnImage.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnImage.Image")));
			this.ribBtnImage.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnImage.SmallImage")));
			resources.ApplyResources(this.ribBtnImage, "ribBtnImage");
			this.ribBtnImage.Click += new System.EventHandler(this.ribBtnImage_Click);
			// 
			// ribPanelLinks
			// 
			this.ribPanelLinks.ButtonMoreVisible = false;
			this.ribPanelLinks.Items.Add(this.ribBtnHyperlink);

			resources.ApplyResources(this.ribPanelLinks, "ribPanelLinks");
			// 
			// ribBtnHyperlink
			// 
			this.ribBtnHyperlink.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnHyperlink.Image")));
			this.ribBtnHyperlink.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnHyperlink.SmallImage")));
			resources.ApplyResources(this.ribBtnHyperlink, "ribBtnHyperlink");
			this.ribBtnHyperlink.Click += new System.EventHandler(this.ribBtnHyperlink_Click);
			// 
			// ribTabView
			// 
			this.ribTabView.Panels.Add(this.rinPanelDocView);
			this.ribTabView.Panels.Add(this.ribPanelShow);
			this.ribTabView.Panels.Add(this.ribPanelPageSetup);
			this.ribTabView.Panels.Add(this.ribPanelProofing);

			resources.ApplyResources(this.ribTabView, "ribTabView");
			this.ribTabView.Value = "VIEW";
			// 
			// rinPanelDocView
			// 
			this.rinPanelDocView.ButtonMoreVisible = false;
			this.rinPanelDocView.Items.Add(this.ribBtnDraft);
			this.rinPanelDocView.Items.Add(this.ribBtnPrintLayout);
			this.rinPanelDocView.Items.Add(this.ribBtnZoom);
			// Two separators divide the document view panel into three runs: draft, print layout
			// and zoom; then the navigator; then the image viewer button.
			this.rinPanelDocView.Items.Add(this.ribbonSeparator1);
			this.rinPanelDocView.Items.Add(this.ribBtnNavigator);
			this.rinPanelDocView.Items.Add(this.ribbonSeparator2);
			this.rinPanelDocView.Items.Add(this.ribBtnImageVeiwer);
			resources.ApplyResources(this.rinPanelDocView, "rinPanelDocView");
			// 
			// ribBtnDraft
			// 
			this.ribBtnDraft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDraft.Image")));
			this.ribBtnDraft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDraft.SmallImage")));
			resources.ApplyResources(this.ribBtnDraft, "ribBtnDraft");
			this.ribBtnDraft.Click += new System.EventHandler(this.ribBtnDraft_Click);
			// 
			// ribBtnPrintLayout
			// 
			this.ribBtnPrintLayout.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPrintLayout.Image")));
			this.ribBtnPrintLayout.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPrintLayout.SmallImage")));
			resources.ApplyResources(this.ribBtnPrintLayout, "ribBtnPrintLayout");
			this.ribBtnPrintLayout.Click += new System.EventHandler(this.ribBtnPrintLayout_Click);
			// 
			// ribBtnZoom
			// 
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom25);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom50);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom75);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom100);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom110);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom130);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom150);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom200);
			this.ribBtnZoom.DropDownItems.Add(this.ribBtnZoom300);
			this.ribBtnZoom.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom.Image")));
			this.ribBtnZoom.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom.SmallImage")));
			// Style DropDown makes the whole zoom button open its menu. No Click handler is
			// attached, so the zoom levels are reached only through the menu items.
			this.ribBtnZoom.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
			resources.ApplyResources(this.ribBtnZoom, "ribBtnZoom");
			// DropDownShowing is raised just before the zoom menu opens, so its handler can adjust
			// the items, for example their checked state, before the user sees them.
			this.ribBtnZoom.DropDownShowing += new System.EventHandler(this.ribBtnZoom_DropDownShowing);
			// 
			// ribBtnZoom25
			// 
			this.ribBtnZoom25.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom25.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom25.Image")));
			this.ribBtnZoom25.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom25.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom25, "ribBtnZoom25");
			// Each zoom item stores its level as a string in Value, for example "25" here and
			// "300" at the end. Value is set after ApplyResources, so resources can't change it.
			this.ribBtnZoom25.Value = "25";
			// Visible is set after ApplyResources, so the 25 item stays hidden whatever the
			// resources say. The menu therefore starts at 50 even though the item and its handler
			// are wired.
			this.ribBtnZoom25.Visible = false;
			this.ribBtnZoom25.Click += new System.EventHandler(this.ribBtnZoom25_Click);
			// 
			// ribBtnZoom50
			// 
			this.ribBtnZoom50.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom50.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom50.Image")));
			this.ribBtnZoom50.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom50.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom50, "ribBtnZoom50");
			this.ribBtnZoom50.Value = "50";
			this.ribBtnZoom50.Click += new System.EventHandler(this.ribBtnZoom50_Click);
			// 
			// ribBtnZoom75
			// 
			this.ribBtnZoom75.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom75.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom75.Image")));
			this.ribBtnZoom75.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom75.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom75, "ribBtnZoom75");
			this.ribBtnZoom75.Value = "75";
			this.ribBtnZoom75.Click += new System.EventHandler(this.ribBtnZoom75_Click);
			// 
			// ribBtnZoom100
			// 
			this.ribBtnZoom100.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom100.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom100.Image")));
			this.ribBtnZoom100.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom100.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom100, "ribBtnZoom100");
			// The 100 item sits in the middle of the list: three levels below it are shown (with
			// 25 hidden) and four above it, in the order they were added.
			this.ribBtnZoom100.Value = "100";
			this.ribBtnZoom100.Click += new System.EventHandler(this.ribBtnZoom100_Click);
			// 
			// ribBtnZoom110
			// 
			this.ribBtnZoom110.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom110.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom110.Image")));
			this.ribBtnZoom110.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom110.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom110, "ribBtnZoom110");
			this.ribBtnZoom110.Value = "110";
			this.ribBtnZoom110.Click += new System.EventHandler(this.ribBtnZoom110_Click);
			// 
			// ribBtnZoom130
			// 
			this.ribBtnZoom130.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom130.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom130.Image")));
			this.ribBtnZoom130.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom130.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom130, "ribBtnZoom130");
			this.ribBtnZoom130.Value = "130";
			this.ribBtnZoom130.Click += new System.EventHandler(this.ribBtnZoom130_Click);
			// 
			// ribBtnZoom150
			// 
			this.ribBtnZoom150.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom150.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom150.Image")));
			this.ribBtnZoom150.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom150.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom150, "ribBtnZoom150");
			this.ribBtnZoom150.Value = "150";
			this.ribBtnZoom150.Click += new System.EventHandler(this.ribBtnZoom150_Click);
			// 
			// ribBtnZoom200
			// 
			this.ribBtnZoom200.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom200.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom200.Image")));
			this.ribBtnZoom200.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom200.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom200, "ribBtnZoom200");
			this.ribBtnZoom200.Value = "200";
			this.ribBtnZoom200.Click += new System.EventHandler(this.ribBtnZoom200_Click);
			// 
			// ribBtnZoom300
			// 
			this.ribBtnZoom300.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnZoom300.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom300.Image")));
			this.ribBtnZoom300.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnZoom300.SmallImage")));
			resources.ApplyResources(this.ribBtnZoom300, "ribBtnZoom300");
			this.ribBtnZoom300.Value = "300";
			this.ribBtnZoom300.Click += new System.EventHandler(this.ribBtnZoom300_Click);
			// 
			// ribBtnNavigator
			// 
			this.ribBtnNavigator.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnNavigator.Image")));
			this.ribBtnNavigator.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnNavigator.SmallImage")));
			resources.ApplyResources(this.ribBtnNavigator, "ribBtnNavigator");
			this.ribBtnNavigator.Click += new System.EventHandler(this.ribBtnNavigator_Click);
			// 
			// ribBtnImageVeiwer
			// 
			this.ribBtnImageVeiwer.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnImageVeiwer.Image")));
			this.ribBtnImageVeiwer.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnImageVeiwer.SmallImage")));
			resources.ApplyResources(this.ribBtnImageVeiwer, "ribBtnImageVeiwer");
			this.ribBtnImageVeiwer.Click += new System.EventHandler(this.ribBtnImageVeiwer_Click);
			// 
			// ribPanelShow
			// 
			this.ribPanelShow.ButtonMoreVisible = false;
			this.ribPanelShow.Items.Add(this.ribChkThumb);
			this.ribPanelShow.Items.Add(this.ribChkRulers);
			this.ribPanelShow.Items.Add(this.ribChkStatusBar);
			this.ribPanelShow.Items.Add(this.ribLbl1);
			this.ribPanelShow.Items.Add(this.ribLbl2);
			// The show panel holds three check boxes followed by two labels, in the order added.
			resources.ApplyResources(this.ribPanelShow, "ribPanelShow");
			// 
			// ribChkThumb
			// 
			resources.ApplyResources(this.ribChkThumb, "ribChkThumb");
			// Each check box raises CheckBoxCheckChanged when its state flips. Any text or checked
			// state comes only from the form resources, since nothing else is set here.
			this.ribChkThumb.CheckBoxCheckChanged += new System.EventHandler(this.ribChkThumb_CheckBoxCheckChanged);
			// 
			// ribChkRulers
			// 
			resources.ApplyResources(this.ribChkRulers, "ribChkRulers");
			this.ribChkRulers.CheckBoxCheckChanged += new System.EventHandler(this.ribChkRulers_CheckBoxCheckChanged);
			// 
			// ribChkStatusBar
			// 
			resources.ApplyResources(this.ribChkStatusBar, "ribChkStatusBar");
			this.ribChkStatusBar.CheckBoxCheckChanged += new System.EventHandler(this.ribChkStatusBar_CheckBoxCheckChanged);
			// 
			// ribLbl1
			// 
			this.ribLbl1.Enabled = false;
			resources.ApplyResources(this.ribLbl1, "ribLbl1");
			// 
			// ribLbl2
			// 
			this.ribLbl2.Enabled = false;
			// ribLbl1 and ribLbl2 are disabled before their resources are applied, so they show as
			// inactive text.
			resources.ApplyResources(this.ribLbl2, "ribLbl2");
			// 
			// ribPanelPageSetup
			// 
			this.ribPanelPageSetup.ButtonMoreVisible = false;
			this.ribPanelPageSetup.Items.Add(this.ribBtnOrientation);
			// The page setup panel holds the orientation button alone.
			resources.ApplyResources(this.ribPanelPageSetup, "ribPanelPageSetup");
			// 
			// ribBtnOrientation
			// 
			this.ribBtnOrientation.DropDownItems.Add(this.ribBtnPortrait);
			this.ribBtnOrientation.DropDownItems.Add(this.ribBtnLandscape);
			this.ribBtnOrientation.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnOrientation.Image")));
			this.ribBtnOrientation.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnOrientation.SmallImage")));
			// DropDown style makes the whole orientation button open its menu of portrait and
			// landscape, and DropDownShowing runs before it opens so the handler can update the
			// two items first.
			this.ribBtnOrientation.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
			resources.ApplyResources(this.ribBtnOrientation, "ribBtnOrientation");
			this.ribBtnOrientation.DropDownShowing += new System.EventHandler(this.ribBtnOrientation_DropDownShowing);
			// 
			// ribBtnPortrait
			// 

			this.ribBtnPortrait.AltKey = "";
			this.ribBtnPortrait.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnPortrait.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnPortrait.Image")));
			this.ribBtnPortrait.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnPortrait.SmallImage")));
			resources.ApplyResources(this.ribBtnPortrait, "ribBtnPortrait");
			// Portrait and landscape each call their own handler. Nothing here links the two as a
			// pair, so keeping only one of them marked is up to those handlers.
			this.ribBtnPortrait.Click += new System.EventHandler(this.ribBtnPortrait_Click);
			// 
			// ribBtnLandscape
			// 
			this.ribBtnLandscape.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnLandscape.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnLandscape.Image")));
			this.ribBtnLandscape.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnLandscape.SmallImage")));
			resources.ApplyResources(this.ribBtnLandscape, "ribBtnLandscape");
			this.ribBtnLandscape.Click += new System.EventHandler(this.ribBtnLandscape_Click);
			// 
			// ribPanelProofing
			// 
			this.ribPanelProofing.ButtonMoreVisible = false;
			this.ribPanelProofing.Items.Add(this.ribBtnSpelling);
			this.ribPanelProofing.Items.Add(this.ribChkSpelling);
			this.ribPanelProofing.Items.Add(this.ribbonLabel1);
			this.ribPanelProofing.Items.Add(this.ribbonLabel2);
			// Proofing shows the spelling button, a check box and two labels in the order added.
			resources.ApplyResources(this.ribPanelProofing, "ribPanelProofing");
			// 
			// ribBtnSpelling
			// 
			this.ribBtnSpelling.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSpelling.Image")));
			this.ribBtnSpelling.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSpelling.SmallImage")));
			resources.ApplyResources(this.ribBtnSpelling, "ribBtnSpelling");
			this.ribBtnSpelling.Click += new System.EventHandler(this.ribBtnSpelling_Click);
			// 
			// ribChkSpelling
			// 
			resources.ApplyResources(this.ribChkSpelling, "ribChkSpelling");
			// ribChkSpelling reports state changes through CheckBoxCheckChanged, apart from the
			// ribBtnSpelling Click handler.
			this.ribChkSpelling.CheckBoxCheckChanged += new System.EventHandler(this.ribChkSpelling_CheckBoxCheckChanged);
			// 
			// ribbonLabel1
			// 
			resources.ApplyResources(this.ribbonLabel1, "ribbonLabel1");
			// 
			// ribbonLabel2
			// 
			resources.ApplyResources(this.ribbonLabel2, "ribbonLabel2");
			// 
			// ribTabProduct
			// 
			this.ribTabProduct.Panels.Add(this.ribPanelIWB);
			this.ribTabProduct.Panels.Add(this.ribPanelAdditionalTools);
			resources.ApplyResources(this.ribTabProduct, "ribTabProduct");
			// Value is set after ApplyResources, so "IWB" stays fixed across cultures, as with the
			// other tab identifiers.
			this.ribTabProduct.Value = "IWB";
			// 
			// ribPanelIWB
			// 
			this.ribPanelIWB.ButtonMoreVisible = false;
			this.ribPanelIWB.Items.Add(this.ribBtnDiagram);
			this.ribPanelIWB.Items.Add(this.ribBtnIdeaList);
			this.ribPanelIWB.Items.Add(this.ribBtnMatrix);
			this.ribPanelIWB.Items.Add(this.ribBtnRefine);
			this.ribPanelIWB.Items.Add(this.ribBtnSearch);
			this.ribPanelIWB.Items.Add(this.ribBtnReport);
			this.ribPanelIWB.Items.Add(this.ribBtnChat);
			// The product panel shows seven buttons in this order; ribBtnRefine is among them but
			// starts hidden, as set below.
			resources.ApplyResources(this.ribPanelIWB, "ribPanelIWB");
			// 
			// ribBtnDiagram
			// 
			this.ribBtnDiagram.DropDownItems.Add(this.ribBtnDgrNew);
			this.ribBtnDiagram.DropDownItems.Add(this.ribBtnDgrOpen);
			this.ribBtnDiagram.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDiagram.Image")));
			// MinSizeMode Large keeps the diagram button at full size when the ribbon shrinks, as
			// for the find button.
			this.ribBtnDiagram.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
			this.ribBtnDiagram.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDiagram.SmallImage")));
			this.ribBtnDiagram.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
			resources.ApplyResources(this.ribBtnDiagram, "ribBtnDiagram");
			// The diagram button has no Click handler. As a DropDown button it opens its New/Open
			// menu when pressed, and ribBtnDiagram_MouseEnter runs when the pointer enters it.
			this.ribBtnDiagram.MouseEnter += new System.Windows.Forms.MouseEventHandler(this.ribBtnDiagram_MouseEnter);
			// 
			// ribBtnDgrNew
			// 
			this.ribBtnDgrNew.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnDgrNew.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDgrNew.Image")));
			this.ribBtnDgrNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDgrNew.SmallImage")));
			resources.ApplyResources(this.ribBtnDgrNew, "ribBtnDgrNew");
			// New and open are separate menu items, each with its own Click handler.
			this.ribBtnDgrNew.Click += new System.EventHandler(this.ribBtnDgrNew_Click);
			// 
			// ribBtnDgrOpen
			// 
			this.ribBtnDgrOpen.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnDgrOpen.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDgrOpen.Image")));
			this.ribBtnDgrOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDgrOpen.SmallImage")));
			resources.ApplyResources(this.ribBtnDgrOpen, "ribBtnDgrOpen");
			this.ribBtnDgrOpen.Click += new System.EventHandler(this.ribBtnDgrOpen_Click);
			// 
			// ribBtnIdeaList
			// 
			this.ribBtnIdeaList.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnIdeaList.Image")));
			this.ribBtnIdeaList.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnIdeaList.SmallImage")));
			resources.ApplyResources(this.ribBtnIdeaList, "ribBtnIdeaList");
			this.ribBtnIdeaList.Click += new System.EventHandler(this.ribBtnIdeaList_Click);
			// 
			// ribBtnMatrix
			// 
			this.ribBtnMatrix.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnMatrix.Image")));
			this.ribBtnMatrix.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnMatrix.SmallImage")));
			resources.ApplyResources(this.ribBtnMatrix, "ribBtnMatrix");
			this.ribBtnMatrix.Click += new System.EventHandler(this.ribBtnMatrix_Click);
			// 
			// ribBtnRefine
			// 
			this.ribBtnRefine.Enabled = false;
			this.ribBtnRefine.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnRefine.Image")));
			this.ribBtnRefine.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnRefine.SmallImage")));
			resources.ApplyResources(this.ribBtnRefine, "ribBtnRefine");
			// Visible is set after ApplyResources, so a resource entry can't make ribBtnRefine
			// visible again.
			this.ribBtnRefine.Visible = false;
			// 
			// ribBtnSearch
			// 
			this.ribBtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSearch.Image")));
			this.ribBtnSearch.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSearch.SmallImage")));
			resources.ApplyResources(this.ribBtnSearch, "ribBtnSearch");
			this.ribBtnSearch.Click += new System.EventHandler(this.ribBtnSearch_Click);
			// 
			// ribBtnReport
			// 

			this.ribBtnReport.Image = Id.TRIZ.Shell.Properties.Resources.document32;
			// The large image comes from the project's shared resource class, not from the form
			// resource manager, while the small image still comes from the form's resources.
			// ApplyResources runs after both, so a form resource entry named for this button's
			// Image would replace the shared image.
			this.ribBtnReport.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnReport.SmallImage")));
			resources.ApplyResources(this.ribBtnReport, "ribBtnReport");
			this.ribBtnReport.Click += new System.EventHandler(this.ribBtnReport_Click);
			// 
			// ribBtnChat
			// 

			this.ribBtnChat.Image = Id.TRIZ.Shell.Properties.Resources.chatgpt32;
			// Same split as the report button: the large image from the shared resource class, the
			// small one from form resources, and ApplyResources applied last.
			this.ribBtnChat.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnChat.SmallImage")));
			resources.ApplyResources(this.ribBtnChat, "ribBtnChat");
			this.ribBtnChat.Click += new System.EventHandler(this.ribBtnChat_Click);
			// 
			// ribPanelAdditionalTools
			// 
			this.ribPanelAdditionalTools.ButtonMoreVisible = false;
			// FlowsTo Middle sets how items stack in this panel, but no items are added to it
			// here, so it shows only what is added elsewhere.
			this.ribPanelAdditionalTools.FlowsTo = System.Windows.Forms.RibbonPanelFlowDirection.Middle;
			resources.ApplyResources(this.ribPanelAdditionalTools, "ribPanelAdditionalTools");
			// 
			// ribTableTools
			// 
			this.ribTableTools.Panels.Add(this.ribPanTable);
			// Table tools collects four panels: table, rows and columns, merge, alignment. Nothing
			// here adds this tab to the ribbon's tab list.
			this.ribTableTools.Panels.Add(this.ribPanelRowColumns);
			this.ribTableTools.Panels.Add(this.ribPanelMerge);
			this.ribTableTools.Panels.Add(this.ribPanelAlignment);
			resources.ApplyResources(this.ribTableTools, "ribTableTools");
			// Value is set after ApplyResources, so "CONTEXT_TABLE_TOOLS" stays fixed across
			// cultures and can be used to find this tab.
			this.ribTableTools.Value = "CONTEXT_TABLE_TOOLS";
			// 
			// ribPanTable
			// 
			this.ribPanTable.ButtonMoreVisible = false;
			this.ribPanTable.Items.Add(this.ribBtnTableSelect);
			this.ribPanTable.Items.Add(this.ribBtnViewGridLines);
			this.ribPanTable.Items.Add(this.ribBtnTableProperties);
			// The table panel shows the select menu, the grid lines button and the properties
			// button in the order added.
			resources.ApplyResources(this.ribPanTable, "ribPanTable");
			// 
			// ribBtnTableSelect
			// 
			this.ribBtnTableSelect.DropDownItems.Add(this.ribBtnSelectCell);
			this.ribBtnTableSelect.DropDownItems.Add(this.ribBtnSelectColumn);
			this.ribBtnTableSelect.DropDownItems.Add(this.ribBtnSelectRow);
			this.ribBtnTableSelect.DropDownItems.Add(this.ribBtnSelectTable);
			this.ribBtnTableSelect.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnTableSelect.Image")));
			this.ribBtnTableSelect.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnTableSelect.SmallImage")));
			this.ribBtnTableSelect.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
			// The select button has no Click handler, so choosing cell, column, row or whole table
			// always goes through the four menu items and their handlers.
			resources.ApplyResources(this.ribBtnTableSelect, "ribBtnTableSelect");
			// 
			// ribBtnSelectCell
			// 
			this.ribBtnSelectCell.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnSelectCell.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectCell.Image")));
			this.ribBtnSelectCell.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectCell.SmallImage")));
			resources.ApplyResources(this.ribBtnSelectCell, "ribBtnSelectCell");
			// Each select item has its own handler, so the select menu does nothing beyond
			// opening.
			this.ribBtnSelectCell.Click += new System.EventHandler(this.ribBtnSelectCell_Click);
			// 
			// ribBtnSelectColumn
			// 
			this.ribBtnSelectColumn.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnSelectColumn.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectColumn.Image")));
			this.ribBtnSelectColumn.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectColumn.SmallImage")));
			resources.ApplyResources(this.ribBtnSelectColumn, "ribBtnSelectColumn");
			this.ribBtnSelectColumn.Click += new System.EventHandler(this.ribBtnSelectColumn_Click);
			// 
			// ribBtnSelectRow
			// 
			this.ribBtnSelectRow.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnSelectRow.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectRow.Image")));
			this.ribBtnSelectRow.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectRow.SmallImage")));
			resources.ApplyResources(this.ribBtnSelectRow, "ribBtnSelectRow");
			this.ribBtnSelectRow.Click += new System.EventHandler(this.ribBtnSelectRow_Click);
			// 
			// ribBtnSelectTable
			// 
			this.ribBtnSelectTable.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnSelectTable.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectTable.Image")));
			this.ribBtnSelectTable.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnSelectTable.SmallImage")));
			resources.ApplyResources(this.ribBtnSelectTable, "ribBtnSelectTable");
			this.ribBtnSelectTable.Click += new System.EventHandler(this.ribBtnSelectTable_Click);
			// 
			// ribBtnViewGridLines
			// 
			this.ribBtnViewGridLines.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnViewGridLines.Image")));
			this.ribBtnViewGridLines.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnViewGridLines.SmallImage")));
			resources.ApplyResources(this.ribBtnViewGridLines, "ribBtnViewGridLines");
			this.ribBtnViewGridLines.Click += new System.EventHandler(this.ribBtnViewGridLines_Click);
			// 
			// ribBtnTableProperties
			// 
			this.ribBtnTableProperties.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnTableProperties.Image")));
			this.ribBtnTableProperties.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnTableProperties.SmallImage")));
			resources.ApplyResources(this.ribBtnTableProperties, "ribBtnTableProperties");
			// Grid lines and table properties are plain buttons with their own Click handlers,
			// unlike the select menu next to them.
			this.ribBtnTableProperties.Click += new System.EventHandler(this.ribBtnTableProperties_Click);
			// 
			// ribPanelRowColumns
			// 
			this.ribPanelRowColumns.ButtonMoreVisible = false;
			this.ribPanelRowColumns.Items.Add(this.ribBtnMainDeleteTable);
			this.ribPanelRowColumns.Items.Add(this.ribBtnRowInsertAbove);
			this.ribPanelRowColumns.Items.Add(this.ribBtnRowBelow);
			this.ribPanelRowColumns.Items.Add(this.ribBtnColInsertLeft);
			this.ribPanelRowColumns.Items.Add(this.ribBtnColInsertRight);
			// This panel shows the delete menu first, then the four insert buttons.
			resources.ApplyResources(this.ribPanelRowColumns, "ribPanelRowColumns");
			// 
			// ribBtnMainDeleteTable
			// 
			this.ribBtnMainDeleteTable.DropDownItems.Add(this.ribBtnDeleteCell);
			this.ribBtnMainDeleteTable.DropDownItems.Add(this.ribBtnDeleteColumns);
			this.ribBtnMainDeleteTable.DropDownItems.Add(this.ribBtnDeleteRows);
			this.ribBtnMainDeleteTable.DropDownItems.Add(this.ribBtnDeleteTable);
			this.ribBtnMainDeleteTable.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnMainDeleteTable.Image")));
			this.ribBtnMainDeleteTable.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnMainDeleteTable.SmallImage")));
			this.ribBtnMainDeleteTable.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
			// The delete button is split style but has no Click handler of its own in this method,
			// so its four menu items carry the actual actions.
			resources.ApplyResources(this.ribBtnMainDeleteTable, "ribBtnMainDeleteTable");
			// 
			// ribBtnDeleteCell
			// 

			this.ribBtnDeleteCell.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnDeleteCell.DropDownItems.Add(this.ribBtnMoveCellsLeft);
			this.ribBtnDeleteCell.DropDownItems.Add(this.ribBtnDeleteWholeRow);
			this.ribBtnDeleteCell.DropDownItems.Add(this.ribBtnDeleteWholeColumn);

			this.ribBtnDeleteCell.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteCell.Image")));
			this.ribBtnDeleteCell.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteCell.SmallImage")));
			this.ribBtnDeleteCell.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
			// The delete cell item is itself split style and has a nested drop-down, so cell
			// deletion opens a second menu inside the first, listing move cells left, whole row
			// and whole column.
			resources.ApplyResources(this.ribBtnDeleteCell, "ribBtnDeleteCell");
			// 
			// ribBtnMoveCellsLeft
			// 
			this.ribBtnMoveCellsLeft.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnMoveCellsLeft.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnMoveCellsLeft.Image")));
			this.ribBtnMoveCellsLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnMoveCellsLeft.SmallImage")));
			resources.ApplyResources(this.ribBtnMoveCellsLeft, "ribBtnMoveCellsLeft");
			// The move-cells-left item closes the delete-cell submenu's first entry and calls its
			// own handler.
			this.ribBtnMoveCellsLeft.Click += new System.EventHandler(this.ribBtnMoveCellsLeft_Click);
			// 
			// ribBtnDeleteWholeRow
			// 
			this.ribBtnDeleteWholeRow.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
			this.ribBtnDeleteWholeRow.Image = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteWholeRow.Image")));
			this.ribBtnDeleteWholeRow.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribBtnDeleteWholeRow.SmallImage")));
			resources.ApplyResources(this.ribBtnDeleteWholeRow, "ribBtnDeleteWholeRow");
			// Deleting the whole row is a separate item with its own handler inside the same
			// submenu.
			this.ribBtnDeleteWholeRow.Click += new System.EventHandler(this.ribBtnDeleteWholeRow_Click);
			// 
			// ribBtnDeleteWholeColumn
			// 
			this.ribBtnDeleteWholeColumn.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Right;
		}
	}
}
