/*
 * Hosts the main form's handlers for hyperlink editing, the floating formatting bar, ribbon, zoom
 * and status-bar events, table insertion, topic navigation, and the launchers for the idea,
 * search, matrix and diagram windows. Nearly every method goes through GetActiveTextControl, so
 * the same handler acts on the wizard's topic editor in basic view when a wizard exists, and on
 * textControl1 otherwise. textControl2 serves as a scratch editor: the options dialog, table
 * insertion and field deletion load or build content there, read it back as text or RTF, and then
 * apply the result elsewhere. The floating bar's state (curSelection, positionFlag and
 * contextBarFlag) is shared by SetPosition, CancelContextBar and InitContextPopUpFormControls. Its
 * toggle buttons are data-bound to the active editor's InputFormat. Window sizes and locations for
 * the search form are kept in fields so that the next open restores them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;
using TXTextControl;
using Id.Core;
using Id.Core.HyperLinkTextField;
using Id.Core.ImageViewer;
using Id.Core.DirectionTextField;
using Id.Core.FileHandler;
using Id.Core.IdeaTextField;
using Id.Core.DiagramTextField;
using Id.Core.IsqTextField;
using Id.Core.BaseTextField;
using Id.Core.HtmlEventHandler;
using Id.Core.IdObjects;
using Id.Core.LiteBrowser;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.Thumb;


using Id.TRIZ.IspProject;
using Id.TRIZ.Ideas;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.Shell.Properties;


using Id.Core.ColorPicker;
using Keyoti.RapidSpell;

using System.Security.Cryptography;
using Id.TRIZ.Searcher;
using Microsoft.Win32;


namespace Id.TRIZ.Shell
{
    /// <summary>
    /// ISQ Editor
    /// </summary>
    /// <remarks>Главная форма приложения - конструктор вопросника</remarks>
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        #region Hyperlink

        /// <summary>
        /// возвращает масштаб изображения в процентах,
        /// при котором оно помещается между полями страницы
        /// </summary>
        private int ResizeImage(TXTextControl.Image image, TXTextControl.TextControl tx)
        {
            // Starts at 100 percent. The image is scaled down only when its pixel width reaches
            // the text width between the page margins.
            int scale = 100;
            Graphics g = tx.CreateGraphics();
            // Gives twips per pixel for the editor's horizontal DPI. For example, if twipsPerInch
            // is 1440 and DpiX is 96, this is 15. The cast truncates any fraction.
            int twipsPerPixel = (int)(twipsPerInch / g.DpiX);
            g.Dispose();
            double indent;
            float percent;
            // The image width is converted from twips to pixels with integer division before the
            // comparison. For example, 15000 twips at 15 twips per pixel is 1000, which is
            // compared with PageSize.Width less the left and right margins.
            if ((float)(image.Size.Width / twipsPerPixel) >= tx.PageSize.Width - tx.PageMargins.Left - tx.PageMargins.Right)
            {
                // Twice the current paragraph's left indent, converted to pixels, is subtracted
                // from the available width.
                indent = (double)(tx.Selection.ParagraphFormat.LeftIndent * 2) / (double)twipsPerPixel;
                // The percent is the remaining width over the image's pixel width. For example,
                // 624 available, indent 0 and an image of 1000 pixels give 62.4.
                percent = (float)((tx.PageSize.Width - tx.PageMargins.Left - tx.PageMargins.Right - indent) / (float)(image.Size.Width / twipsPerPixel)) * 100f;
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // value, so 62.4 becomes 62.
                scale = Convert.ToInt32(percent);
            }
            return scale;
        }

        /// <summary>
        /// Works on the active editor's selection. RemoveHyperTextField clears the old link, then
        /// fieldFormatter inserts text with target as a new "hyperlink" formatted field at that
        /// spot.
        /// </summary>
        private void UpdateHyperLink(TextField tf, string target, string text)
        {
            RemoveHyperTextField();
            fieldFormatter.InsertFormattedText(text, target, "hyperlink");
        }

        private void RemoveHyperTextField()
        {
            // A fixed minimal RTF document that overwrites the widened selection.
            string plainRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\pard\\ }";
            // The selection is extended one character to the left so that this character is
            // replaced as well. After the load, Start is moved forward by one again.
            GetActiveTextControl().Selection.Start -= 1;
            GetActiveTextControl().Selection.Length += 1;
            GetActiveTextControl().Selection.Load(plainRtf, StringStreamType.RichTextFormat);
            GetActiveTextControl().Selection.Start += 1;
        }

        /// <summary>
        /// Turns a link back into plain text. After the field RTF is cleared, underline is removed,
        /// the colour is set to black and text is written into the selection.
        /// </summary>
        void RemoveHyperLink(TextField tf, string target, string text)
        {
            RemoveHyperTextField();
            GetActiveTextControl().Selection.Underline = FontUnderlineStyle.None;
            GetActiveTextControl().Selection.ForeColor = Color.Black;
            GetActiveTextControl().Selection.Text = text;
        }

        /// <summary>
        /// Performs the same steps as the overload above, for callers that have only the text.
        /// </summary>
        void RemoveHyperLink(string text)
        {
            RemoveHyperTextField();
            GetActiveTextControl().Selection.Underline = FontUnderlineStyle.None;
            GetActiveTextControl().Selection.ForeColor = Color.Black;
            GetActiveTextControl().Selection.Text = text;
        }

        /// <summary>
        /// показ формы создания гиперссылки
        /// меняет текст и адрес ссылки при выделенной ссылке
        /// только текст ссылки, при выделенном тексте
        /// пустая форма, если ничего не выделенно
        /// инициализирует события формы
        /// </summary>
        private void OpenHyperLinkForm()
        {
            // Cleared first so that the null check below can tell whether a link form was built
            // from the selection.
            fHyper = null;
            // A selection made only of whitespace is collapsed to the caret, so the form opens
            // empty instead of taking blank text as link text.
            if (GetActiveTextControl().Selection.Text.Trim() == "")
            {
                GetActiveTextControl().Selection.Length = 0;
            }
            // Style "A" marks the selection as a link. Its address is recovered from the
            // selection's own RTF.
            if (GetActiveTextControl().Selection.FormattingStyle == "A")
            {
                string ref_rtf = string.Empty;
                GetActiveTextControl().Selection.Save(out ref_rtf, StringStreamType.RichTextFormat);
                // The address is the text between "HYPERLINK" and the next "}", with quotes
                // removed and trimmed. An empty result falls through to the plain-text form below.
                string target = GetHyperlinkUrl(ref_rtf, "HYPERLINK", "}").Replace("\"", "").Trim();
                if (target.Length > 0)
                {
                    HypertextLink hl = new HypertextLink(GetActiveTextControl().Selection.Text, target);
                    fHyper = new frmHyperLink(hl, GetActiveTextControl().Selection.Text, target);
                }
            }
            if (fHyper == null)
            {
                // Without a link address, with text selected, the form opens prefilled with that
                // text as the link text. With only a caret, it opens empty.
                fHyper = GetActiveTextControl().Selection.Length > 0 ? new frmHyperLink(GetActiveTextControl().Selection.Text) : new frmHyperLink();
            }
            // Events are wired before ShowDialog because the dialog is modal and its handlers run
            // while it is open. The form is disposed as soon as it closes.
            InitHyperlinkFormEvents();
            fHyper.TopMost = true;
            fHyper.BringToFront();
            fHyper.ShowDialog();
            fHyper.Dispose();
        }

        /// <summary>
        /// Возвращает адрес ссылки из rtf текста
        /// </summary>
        private string GetHyperlinkUrl(string src, string findfrom, string findto)
        {
            // Finds findfrom, then the first findto after it, and returns the text between them.
            // For example, a source containing HYPERLINK "doc1"} yields a leading space followed
            // by "doc1" in quotes, which the caller strips. The result is an empty string when
            // either marker is missing.
            int start = src.IndexOf(findfrom);
            int stop = src.IndexOf(findto, start + findfrom.Length);
            if (start < 0 || stop < 0)
                return "";
            else
            {
                return src.Substring(start + findfrom.Length, stop - start - findfrom.Length);
            }
        }
        #endregion

        #region Main form methods
        void InitToolTip()
        {

            toolTip1 = new ToolTip();
            // Delays are in milliseconds: a tip stays for 5 seconds, appears after 0.6 seconds and
            // moves between controls after 0.5 seconds. ShowAlways shows tips even when the form
            // is inactive.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 600;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(
                this.btnInfo,
                Resources.toolTipCheckUpdate);
            toolTip1.SetToolTip(
                this.btnUserGuide,
                Resources.toolTipHelpRibbon);
            
            //////////////////////////
            // вкладка HOME         //
            //////////////////////////
            //Paragraph section
            this.ribParCenter.ToolTip = Resources.ribTabHomeToolTipTitleCenter;
            this.ribBtnIndentRight.ToolTip = Resources.ribTabHomeToolTipTitleIndent;
            this.ribBtnBulletList.ToolTip = Resources.ribTabHomeToolTipTitleBullet;
            this.ribBtnNumberList.ToolTip = Resources.ribTabHomeToolTipTitleNumber;
            
            // Tips for the ISQ formatting buttons and menu items come from helper methods. The
            // ribbon-minimize button state is refreshed here too.
            InitToolTipISQTextFormattingButtons ();
            InitToolTipISQMenuItems();
            UpdateMinRibBtnState();

            InitToolTipISQMenuItems();

        }

        /// <summary>
        /// выполняет инициализацию меню форматирования и самого меню 
        /// </summary>
        private void InitContextPopUpForm()
        {
           
            // Owner draw lets ComboBox_DrawItem render each font name in its own typeface.
            formPopUp.cmbFontName.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            formPopUp.cmbFontName.ComboBox.DrawItem += ComboBox_DrawItem;
            // F1 help requests from the popup go to the same handler used by the rest of the form.
            formPopUp.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
            formPopUp.cmbFontName.ComboBox.DropDownHeight = 230;
            formPopUp.cmbFontName.ComboBox.DropDownWidth = 200;
        }

        private void InitContextPopUpFormControls()
        {
            // Bindings are refreshed before events are attached, and the bar is flagged active.
            // SetPosition then computes where the bar appears, or hides it when nothing is
            // selected.
            ContextButtonBinding();
            ContextFormButtonEvents();
            contextBarFlag = true;
            SetPosition();
        }

        private void ContextFormButtonEvents()
        {
            // All formatting buttons share button_Click, which tells them apart by Tag. The colour
            // split button reports through colorPicker1_ColorSelected instead.
            formPopUp.btnPaint.Click += new System.EventHandler(button_Click);
            formPopUp.btnCenter.Click += new System.EventHandler(button_Click);
            formPopUp.btnBold.Click += new System.EventHandler(button_Click);
            formPopUp.btnItalic.Click += new System.EventHandler(button_Click);
            formPopUp.btnUnderline.Click += new System.EventHandler(button_Click);
            formPopUp.btnFontGrow.Click += new System.EventHandler(button_Click);
            formPopUp.btnFontShrink.Click += new System.EventHandler(button_Click);
            formPopUp.btnColor.ColorSelected += new
    Id.Core.ColorPicker.ColorPickerToolStripSplitButton.colorSelected(colorPicker1_ColorSelected);
        }

        void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 arrives when the list has no current item, and nothing is drawn.
            if (e.Index == -1)
            {
                return;
            }
            // Draw the background of the item
            e.DrawBackground(); if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }
            Font font;
            // The brush is disposed at the end. The Font drawn comes from cmbFontName at the same
            // index, and each entry there has to be a Font object for its name and typeface to be
            // drawn.
            SolidBrush brush = new SolidBrush(e.ForeColor);
            // Get the Font from the ComboBox items
            font = cmbFontName.Items[e.Index] as Font;
            // Draw the string
            e.Graphics.DrawString(font.Name, font, brush, e.Bounds);
            brush.Dispose();
        }

        void btnBold_Click(object sender, EventArgs e)
        {
        }

        void ContextButtonBinding()
        {
            // Existing bindings are cleared first, because WinForms throws when a second binding
            // is added for the same property. Clearing also detaches the buttons from a previously
            // active editor.
            formPopUp.btnCenter.DataBindings.Clear();
            formPopUp.btnBold.DataBindings.Clear();
            formPopUp.btnItalic.DataBindings.Clear();
            formPopUp.btnUnderline.DataBindings.Clear();

            // Each toggle's Checked follows the active editor's InputFormat, so it shows bold,
            // italic, underline and centering at the caret.
            formPopUp.btnCenter.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Centered", true);
            formPopUp.btnBold.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Bold", true);
            formPopUp.btnItalic.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Italic", true);
            formPopUp.btnUnderline.DataBindings.Add("Checked", GetActiveTextControl().InputFormat, "Underline", true);

        }
        /// <summary>
        /// определяет положение контекстного меню
        /// если оно невидимо
        /// </summary>
        private void SetPosition()
        {
            // Only a non-empty selection gets a position for the bar. An empty one resets
            // curSelection to Point.Empty and hides the bar.
            if (GetActiveTextControl().Selection.Length != 0)
            {
                // The caret location and scroll offset are divided by 15 to convert twips to
                // pixels, and the tool-window caption height is taken off Y. For example, X 3000
                // with scroll 0 gives 200.
                curSelection = new Point(GetActiveTextControl().InputPosition.Location.X / 15 - GetActiveTextControl().ScrollLocation.X / 15,
                                            GetActiveTextControl().InputPosition.Location.Y / 15 - GetActiveTextControl().ScrollLocation.Y / 15 - SystemInformation.ToolWindowCaptionHeight);

                // The point is scaled by the zoom percent, so at zoom 150, 200 becomes 300.
                // Integer arithmetic truncates.
                curSelection.Y = curSelection.Y * GetActiveTextControl().ZoomFactor / 100;
                curSelection.X = curSelection.X * GetActiveTextControl().ZoomFactor / 100;
                positionFlag = false;
            }
            else
            {
                curSelection = Point.Empty;
                formPopUp.Visible = false;
                positionFlag = false;
            }
        }

        /// <summary>
        /// определяет положение контекстного меню
        /// для указанного редактора
        /// </summary>
        private void SetPosition(TXTextControl.TextControl tx)
        {
            // Runs the same calculation as the parameterless overload, applied to tx instead of
            // the active editor.
            if (tx.Selection.Length != 0)
            {
                curSelection = new Point(tx.InputPosition.Location.X / 15 - tx.ScrollLocation.X / 15,
                                            tx.InputPosition.Location.Y / 15 - tx.ScrollLocation.Y / 15 - SystemInformation.ToolWindowCaptionHeight);

                curSelection.Y = curSelection.Y * tx.ZoomFactor / 100;
                curSelection.X = curSelection.X * tx.ZoomFactor / 100;
                positionFlag = false;
            }
            else
            {
                curSelection = Point.Empty;
                formPopUp.Visible = false;
                positionFlag = false;
            }
        }
        /// <summary>
        /// скрывает контекстное меню
        /// </summary>
        private void CancelContextBar()
        {
            // The position is recomputed first. The bar is then hidden and both flags are cleared,
            // whatever the selection.
            SetPosition();
            formPopUp.Visible = false;
            positionFlag = false;
            contextBarFlag = false;

        }

        /// <summary>
        /// скрывает контекстное меню для указанного редактора
        /// </summary>
        private void CancelContextBar(TXTextControl.TextControl tx)
        {
            // Follows the same order as the parameterless overload, computing the position from
            // tx.
            SetPosition(tx);
            formPopUp.Visible = false;
            positionFlag = false;
            contextBarFlag = false;
        }

        private void button_Click(object sender, EventArgs e)
        {
            ToolStripBindableButton bt = sender as ToolStripBindableButton;
            // The Tag selects the action, and unknown tags do nothing. Each toggle sets the
            // opposite of the button's current Checked state in the active editor's InputFormat.
            switch (bt.Tag.ToString())
            {
                case "BOLD": GetActiveTextControl().InputFormat.Bold = !bt.Checked; break;
                case "ITALIC": GetActiveTextControl().InputFormat.Italic = !bt.Checked; break;
                case "UNDERLINE": GetActiveTextControl().InputFormat.Underline = !bt.Checked; break;
                case "CENTER": GetActiveTextControl().InputFormat.Centered = !bt.Checked; break;
                case "COLORBACK": break;
                // Acts as the format painter: the bar is hidden, the ribbon paint button is
                // checked, and the selection's format is copied only when something is selected.
                case "PAINT":
                    this.CancelContextBar();
                    this.ribBtnPaint.Checked = true;
                    if (GetActiveTextControl().Selection.Length > 0)
                        copyFormat();
                    break;
                // Font grow and shrink act on the selection, not on InputFormat.
                case "GROW": GetActiveTextControl().Selection.GrowFont(); break;
                case "SHRINK": GetActiveTextControl().Selection.ShrinkFont(); break;
            }
        }

        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Appends a space to the combo box text on every selection change.
            cb.Text += " ";
        }

        
        #endregion main form method

        #region Events
     
        private void btnRibbonMin_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void btnRibbonMin_MouseLeave(object sender, EventArgs e)
        {
            btnRibbonMin.BackColor = Color.Transparent;
            
        }

        private void btnInfo_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void btnInfo_MouseLeave(object sender, EventArgs e)
        {
            btnInfo.BackColor = Color.Transparent;
            
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            About();
        }
        
        private void btnRibbonMin_Click(object sender, EventArgs e)
        {
            MinimizeRibbon();
        }

        private void ResizePanelInfo()
        {
            try
            {
                // In the ribbon view, the info panel is placed 5 pixels inside the ribbon's right
                // edge and sized to the tab host's height less 3. For example, a ribbon at Left 0
                // with Width 1000 and a panel Width of 120 gives Left 875. Basic view changes
                // nothing, and any exception while positioning is swallowed.
                if (!this.basicView)
                {
                    System.Drawing.Rectangle tabBounds = this.ribTabHost.Bounds;
                    tableInfoPanel.Left = this.ribbon1.Left + this.ribbon1.Width - tableInfoPanel.Width - 5;
                    tableInfoPanel.Top = tabBounds.Top + SystemInformation.ToolWindowCaptionHeight / 2 - 3;
                    tableInfoPanel.Height = tabBounds.Height - 3;
                }
                else
                {
                    if (this.panelBasic.Visible)
                    {
                    }
                }
            }
            catch
            {

            }
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
        }

        private void SetZoom(int zm)
        {
            // An equal zoom returns early, so repeated ValueChanged events with the same value do
            // nothing. Otherwise the value is stored in zoomFactor and applied to the editor.
            if (GetActiveTextControl().ZoomFactor == zm)
                return;
            zoomFactor = zm;
            GetActiveTextControl().ZoomFactor = zm;
        }

        private void ZoomFactorFix()
        {
            // Clamps the zoom to 50 to 300 percent, so 40 becomes 50 and 350 becomes 300.
            if (GetActiveTextControl().ZoomFactor < 50)
                GetActiveTextControl().ZoomFactor = 50;
            if (GetActiveTextControl().ZoomFactor > 300)
                GetActiveTextControl().ZoomFactor = 300;
        }

        private void trackBar1_MouseDown(object sender, MouseEventArgs e)
        {
            // Scroll bars are removed while the track bar is dragged, and both are restored on
            // mouse up.
            GetActiveTextControl().ScrollBars = ScrollBars.None;
        }

        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            GetActiveTextControl().ScrollBars = ScrollBars.Both;
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            this.SetZoom(this.trackBar1.Value);
        }

        private void trackBar1_Enter(object sender, EventArgs e)
        {
            // Entering the track bar hands focus back to the editor, so keyboard input keeps going
            // to the document.
            GetActiveTextControl().Focus();
        }   

        private void ribbon1_MouseEnter(object sender, EventArgs e)
        {
            // Moving onto the ribbon hides the floating bar.
            this.CancelContextBar();
        }

        private void ribbon1_Resize(object sender, EventArgs e)
        {
            UpdateMinRibBtnState();
        }
               
        private void ribCmbFont_Click(object sender, EventArgs e)
        {

            // Runs only when the font list already has a selection. FindString returns the first
            // item starting with the typed text, ignoring case. The list is then scrolled so the
            // item before the match is the top row. For example, a match at 7 sets TopIndex to 6,
            // and a match at 0 keeps 0.
            if (this.lstBoxFontName.SelectedIndex != -1)
            {

                int found = this.lstBoxFontName.FindString(ribCmbFont.TextBoxText);
                if (found > -1) {
                    this.lstBoxFontName.SetSelected(found, true);
                    this.lstBoxFontName.TopIndex = found>0?found-1:0;
                }

            }
        }

        private void ribOrbMenuClose_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        private void ribOrbOptBtnLic_Click(object sender, EventArgs e)
        {
            // The licence form opens only when lic1 exists, and the licence status is refreshed
            // after ShowForm returns.
            if (lic1 != null)
            {

                lic1.ShowForm(0);
                UpdateStatusLic();
            }
        }
        
        private void ribOrbOptBtnOption_Click(object sender, EventArgs e)
        {
            using (var optionsForm = new frmOptions(language))
            {


                // The header template is loaded into textControl2, saved as plain text and
                // stripped of CRLF pairs to give the Headers string. For example, two lines "A"
                // and "B" become "AB".
                string ref_str = string.Empty;
                Dictionary<string, string> lang = new Dictionary<string, string>();
                textControl2.Text = string.Empty;
                textControl2.Load(this.rtfTemplates["header"], StringStreamType.RichTextFormat);

                // get text
                textControl2.SelectAll();
                textControl2.Save(out ref_str, StringStreamType.PlainText);
                optionsForm.Headers = ref_str.Replace("\r\n", "");
                // Current settings are copied into the form, and f_OptionsSaved receives any
                // changes. Topics lists the fields of type "topic". The using block disposes the
                // form once the modal dialog closes.
                optionsForm.MaxFiles = maxFiles;
                optionsForm.IdeaTitle = ideaTitle;
                optionsForm.ShowSave = ideaSaveOpen;
                optionsForm.ShowCreated = ideaCreated;
                optionsForm.ShowRate = ideaRate;
                optionsForm.ShowCheck = ideaCheck;
                optionsForm.IdeaTitleInsert = ideaTitleInsert;
                optionsForm.ShowContextBar = showContextBar;
                optionsForm.Styles = this.styles;
                optionsForm.Languages = this.languages;
                optionsForm.OptionsSaved += new frmOptions.OptionSaveHandler(f_OptionsSaved);
                optionsForm.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
                optionsForm.TopicTargetDgr = new KeyValuePair<string, string>(submitTargetDgr.Key, submitTargetDgr.Value);
                optionsForm.TopicTargetIdea = new KeyValuePair<string, string>(submitTargetIdea.Key, submitTargetIdea.Value);
                optionsForm.TopicTargetDir = new KeyValuePair<string, string>(submitTargetDir.Key, submitTargetDir.Value);
                optionsForm.Topics = GetFieldsByType(BaseTextField.TextFieldType.topic.ToString().ToLower());
                optionsForm.Style = new KeyValuePair<string, string>(style, "");
                optionsForm.ShowDialog();
            }
        }

        /// <summary>
        /// ribbon - смена вкладки окна документов ТХТекстЭдитор    
        /// </summary>
        private void ribbon1_ActiveTabChanged(object sender, EventArgs e)
        {
            // Any tab change un-minimizes the ribbon. It also sets the Draft and Print Layout
            // buttons to opposite states according to the editor's view mode.
            ribbon1.Minimized = false;
            this.ribBtnDraft.Checked = this.GetActiveTextControl().ViewMode == ViewMode.Draft;
            this.ribBtnPrintLayout.Checked = !this.ribBtnDraft.Checked;
            // Context tabs, whose Value starts with "CONTEXT_", are not stored. "HOME" is stored
            // in their place.
            if (!IsContextRibTab(ribbon1.ActiveTab))
            {
                activeRibbonTab = ribbon1.ActiveTab.Value;

            }
            else
            {
                activeRibbonTab = "HOME";
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which makes Windows paint the form and all its child
                // controls bottom to top with double buffering.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion events

        #region RefineBuilder

        private void tsRefine_Click(object sender, EventArgs e)
        {
            RefineDirection();
        }

        private void RefineDirection()
        {

            string name = string.Empty;
            string directionName = string.Empty;
            string refid = string.Empty;
            string id = string.Empty;
            string ftype = string.Empty;


            // Gets the text field at the input position. Nothing happens when there is none, or
            // when it is not a direction field.
            TextField tf = GetActiveTextControl().TextFields.GetItem();
            if (tf != null)
            {
                if (GetTextFieldType() == directionAttrValue)
                {
                    BaseTextField btfs = new BaseTextField(GetActiveTextControl());
                    name = tf.Name;
                    directionName = btfs.GetTextFieldAttribValue(tf, "name");
                    refid = btfs.GetTextFieldAttribValue(tf, "refid");
                    id = btfs.GetTextFieldAttribValue(tf, "id");
                    ftype = btfs.GetTextFieldAttribValue(tf, "formulatetype");
                    // Directions whose refid appears in refids are searched with the "tabproduct"
                    // template setting and built with refid passed twice. Others are searched by
                    // refid, id and formulatetype. Building happens only when Find returns true.
                    if (Array.IndexOf(refids, refid) > -1)
                    {
                        if (this.rfBuilder.Find(directionName, id, GetTemplatesSetting(currentTemplateId, "tabproduct"), refid))
                        {
                            this.rfBuilder.BuildRefineDirections(directionName, name, refid, refid);
                        }
                    }
                    else
                    {
                        if (this.rfBuilder.Find(refid, id, ftype))
                        {
                            this.rfBuilder.BuildRefineDirections(directionName, name, refid);
                        }
                    }
                }
            }
        }

        private void UpdateImages()
        {
            // Each image whose file name parses as an absolute URI gets its unescaped path, so %20
            // in a file URI becomes a space. A plain Windows drive path also parses as an absolute
            // file URI and is rewritten through this branch.
            foreach (TXTextControl.Image Image in GetActiveTextControl().Images)
            {
                if (IsURI(Image.FileName))
                {
                    Uri uri = new System.Uri(Image.FileName);
                    Image.FileName = System.Uri.UnescapeDataString(uri.AbsolutePath);
                }
            }
        }

        private bool IsURI(string p)
        {
            bool isUrl = false;
            try
            {
                // An empty string counts as not a URI. Any parse failure, including the exception
                // for null, also yields false.
                if (p != "")
                    isUrl = new Uri(p).IsAbsoluteUri;
            }
            catch
            {
                isUrl = false;
            }
            return isUrl;
        }
        #endregion Reffinebuilder

        #region Table
        void InsertTable()
        {
            try
            {
                // The table is built in textControl2: the control is cleared, a default table is
                // added, everything is selected, and the active paragraph's left indent is applied
                // before the result is saved as RTF.
                string rtf_str = string.Empty;
                textControl2.Text = string.Empty;              
                textControl2.Clear();
                textControl2.Tables.Add();
                textControl2.SelectAll();
                textControl2.Selection.ParagraphFormat.LeftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                textControl2.Save(out rtf_str, StringStreamType.RichTextFormat);
                // The saved RTF is patched so the row indent matches the paragraph indent. It is
                // then loaded over the active selection, and focus returns to the editor. Errors
                // are shown in a message box.
                rtf_str = SetTableLeftIndent(rtf_str, textControl2.Selection.ParagraphFormat.LeftIndent.ToString());
                GetActiveTextControl().Selection.Load(rtf_str, StringStreamType.RichTextFormat);
                this.GetActiveTextControl().Focus();
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, Resources.msgErrInsTableCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        string SetTableLeftIndent(string rtfData, string leftIndent)
        {
            string res = rtfData;
            try
            {
                // Replaces every "\trleft0\" with the given indent. The test requires a match past
                // index 0, and any exception returns the input unchanged. For example, "567" gives
                // "\trleft567\".
                if (rtfData.IndexOf("\\trleft0\\") > 0)
                {
                    res = rtfData.Replace("\\trleft0\\", "\\trleft" + leftIndent + "\\");
                }
            }
            catch (Exception)
            {

                res = rtfData;

            }
            return res;
        }
        #endregion

        #region statusBar
        private void rulerBar1_VisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Methods

        
        bool IsContextRibTab(RibbonTab rt)
        {
            bool isContext = false;
            // A tab counts as contextual only when its Value starts with "CONTEXT_".
            // "CONTEXT_TABLE" qualifies, "HOME" does not.
            if (rt.Value.IndexOf("CONTEXT_", 0) == 0)
            {
                isContext = true;
            }
            
            return isContext;
        }
        #endregion

        #region StatusBar

        private void tsMenuStausCopyUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the text of the status item "UrlEx". Errors are ignored, including the
                // one Clipboard.SetText raises for empty text.
                Clipboard.SetText(this.statusStrip.Items["UrlEx"].Text);
            }
            catch (Exception)
            {


            }
        }


        #endregion
        #region TEXT
        private void lstBoxFontName_Click(object sender, EventArgs e)
        {
            // Clicking a name puts it into the ribbon font host, and HostCompleted finishes the
            // host.
            ribHostFont.Text = lstBoxFontName.Text;
            ribHostFont.HostCompleted();
        }

        private void lstBoxFontName_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering selects the item under the pointer. Below the last item, IndexFromPoint
            // returns -1, which clears the selection.
            this.lstBoxFontName.SelectedIndex  = lstBoxFontName.IndexFromPoint(e.X, e.Y);
        

        }


        #endregion

        #region Active editor and its text fields
        private TXTextControl.TextControl GetActiveTextControl()
        {
            TXTextControl.TextControl tx = null;
            // Basic view with a wizard uses the wizard's ISQTopic editor. Basic view without a
            // wizard, and the ribbon view, use textControl1. The result is worked out on every
            // call, so it follows changes to basicView and wz.
            if (basicView) 
            {
                if (this.wz != null)
                {

                    tx = this.wz.ISQTopic;
                }
                else
                    tx = this.textControl1;
            }
            else
            {
                tx = this.textControl1;
            
            }

            return tx;
        }

        private void InitTextControlVisible()
        {
            // Makes textControl1 visible only when it is the active editor. Any other editor is
            // left as it is.
            switch (GetActiveTextControl().Name)
            {
                case "textControl1":

                    this.textControl1.Visible = true;
                    break;
                default :
                    break;
            }
        }
        bool ProtectedTextFieldSelected()
        {
            // Always reports that no protected field is selected.
            return false;
        }
        private void DeleteTextFieldsSelection()
        {
            
            TextField p_TF = null;
            TextField tf = null;
            List<string> tf_ids = new List<string>();

            // LoadISQTopic fills textControl2 from textControl1, and the ids of textControl2's
            // fields are collected. The matching fields are then looked up in textControl1, and
            // ids with no match are skipped.
            LoadISQTopic(this.textControl1, ref this.textControl2);
            tf_ids = GetTextFieldsID(this.textControl2);
            if (tf_ids.Count > 0)
            {
                for (int i = 0; i < tf_ids.Count; i++)
                {
                    p_TF = null;

                    tf = GetTextFieldById(tf_ids[i], this.textControl1);
                    if (tf != null)
                    {
                        switch (GetTextFieldType(tf, this.textControl1))
                        {
                            // Diagram fields are also removed from launcher by id. Topic fields
                            // owned by "generator" are made editable first. Every matched field,
                            // whatever its type, is then removed from textControl1.
                            case diagramAttrValue:
                                this.launcher.Remove(tf_ids[i]);
                                break;
                            case topicAttrValue:
                                if (BaseTextField.GetTextFieldAttrValue(tf, "owner") == "generator")
                                {
                                    tf.Editable = true;
                                    p_TF = tf;
                                }
                                break;
                            default:
                                break;
                        }
                        textControl1.TextFields.Remove(tf);
                    }
                }
            }


        }
        #endregion

        private void textControl1_VisibleChanged(object sender, EventArgs e)
        {
            // The styles panel shows and hides with textControl1.
            ribPanelStyles.Visible = this.textControl1.Visible;
        }

        private void toolStripTopics_SelectedIndexChanged(object sender, EventArgs e)
        {

            try {
                // In basic view, the wizard looks up the selected value and the topic is shown
                // when it is found. The label shows SelectedIndex plus one. Any exception, such as
                // a null SelectedValue or a missing heading key, is swallowed.
                if (basicView)
                {
                    if (this.wz != null)
                    {
                        if (this.toolStripTopics.SelectedIndex > -1)
                        {
                            if (this.wz.FindSelectedValue(this.toolStripTopics.ComboBox.SelectedValue.ToString())) ShowISQTopic();
                        }
                    }
                }
                else
                {

                    if (this.textControl1.Visible)
                    {
                        // In the full editor, the heading paragraph of the selected topic id is
                        // selected.
                        this.nav.HeadingsEx[this.toolStripTopics.ComboBox.SelectedValue.ToString()].Select();
                    }
                }
                this.toolStripLabel1.Text = (this.toolStripTopics.SelectedIndex + 1).ToString();
            } catch (Exception)
            {
                
            }

        }

        private void InitBtnISQ()
        {
            // The wizard tab is shown only when wizardshow is set and both Title and TitleShort
            // are non-empty. The short title labels the button, and the full title labels the tab
            // and its tooltip.
            if (wizardshow)
            {
                if (wzquestionnaire.Title.Length > 0 && wzquestionnaire.TitleShort.Length > 0)
                {

                    this.ribTabWizard.Visible = true;
                    this.ribBtnWizard.ToolTip = this.wzquestionnaire.Title;
                    this.ribBtnWizard.Text = this.wzquestionnaire.TitleShort;
                    this.ribTabWizard.Text = this.wzquestionnaire.Title;
                }
                else
                {
                    this.ribTabWizard.Visible = false;
                }
            }
            else
            {
                this.ribTabWizard.Visible = false;
            }

        }
        

        private void ribOrbTEST_Click(object sender, EventArgs e)
        {
            
        }

        private void ribBtnWizard_Click(object sender, EventArgs e)
        {
            // The ribbon's minimized state and the status-bar panel's visibility are saved before
            // InitViewMode runs. The follow-up steps run only if basicView is still true
            // afterwards.
            ribbonMinimize = this.ribbon1.Minimized;
            basicView = true;
            statusbarpanel = statusBarPanel.Visible;
            InitViewMode();
            if (basicView)
            {
                RefreshNavigatorList();
                LoadWizardConfig();
                ShowISQTopic();
            }
        }

        
        
        private void splitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.VSplit;

        }


        private void SetDescriptionScrollBar(System.Windows.Forms.Label label, bool autosize)
        {
        }

        private void ribTabWizard_ActiveChanged(object sender, EventArgs e)
        {
            
        }

        private void ribBtnDiagramItem_Click(object sender, EventArgs e)
        {

            // The Tag of each diagram item button must hold its TextField, and the cast throws
            // otherwise.
            RibbonButton rb = (RibbonButton) sender;
            TextField diagram = (TextField) rb.Tag;
            this.diagramField.SelectDiagram(diagram);
        }

        private void ribBtnIdeaList_Click(object sender, EventArgs e)
        {
            try
            {

                // Display options, location and size are copied onto ideas before ShowForm is
                // called with the current idea field's id. Spelling is assigned after ShowForm
                // returns. Errors are shown under the product name.
                ideas.ShowOpenSave = ideaSaveOpen;
                ideas.ShowCreated = ideaCreated;
                ideas.ShowRate = ideaRate;
                ideas.ShowCheck = ideaCheck;
                string ideaid = this.ideaField.GetTextFieldId();
                ideas.FormLocation = locationIdeas;
                ideas.FormSize = ideaListSize;

                ideas.ShowForm(ideaid, this);
                ideas.Spelling = spelling;
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void ribBtnReport_Click(object sender, EventArgs e)
        {
           // The report is the RTF returned by AddFooter for textControl1, saved under
           // "ReportRTF".
           SaveReportFromRtf(AddFooter(textControl1), "ReportRTF", null);
        }



        private void ribBtnMatrix_Click(object sender, EventArgs e)
        {
            // The matrix form opens only if FindOpenForms reports no open "MatrixForm".
            if (!FindOpenForms("MatrixForm"))
            {
                mtx.ShowForm(this);
            }

        }

        private void ribBtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // When the search singleton exists, the stored location and size are applied and
                // handlers are subscribed. It is then shown with the root folders, an index path
                // under the startup folder and the excluded folders.
                if (frmSearchEx.Instance != null)
                {
                    frmSearchEx.Instance.FormLocation = searchLocation;
                    frmSearchEx.Instance.FormSize = searchSize;
                    frmSearchEx.Instance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Instance_FormClosed);
                    // подписываем обработчик событий приходящих от поиска
                    frmSearchEx.Instance.AnchorClicked += new SearchHandler(Instance_AnchorClicked);
                    frmSearchEx.Instance.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
                }
                frmSearchEx.Instance.ShowForm(this, searchRootDirs, Path.Combine(Application.StartupPath, searchIndex), searchExcludeDirs);
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void OpenPF()
        {
            try
            {
                using (OpenFileDialog opf = new OpenFileDialog())
                {
                    // Only .prb files are offered. The chosen file goes to InsertPf, and
                    // cancelling does nothing. Errors are shown as a warning.
                    opf.Filter = Resources.dlgPfFilter + "|*.prb";
                    opf.Title = Resources.dlgPfCaption;
                    opf.DefaultExt = "prb";

                    if (opf.ShowDialog() == DialogResult.OK)
                    {
                        InsertPf(opf.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, Resources.msgErrDgrLoadCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Instance_AnchorClicked(object sender, SearchHandlerEventArgs e)
        {
            // The URL from a clicked search result is opened in brw.
            brw.Url = e.Url;
        }

        private void Instance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Size and location are kept so the next ribBtnSearch_Click restores them.
            frmSearchEx frm = sender as frmSearchEx;
            searchSize = frm.Size;
            searchLocation = frm.Location;
        }

        private void ribBtnObjRef_Click(object sender, EventArgs e)
        {
            RefineDirection();
        }

        private void ribBtnDgrOpen_Click(object sender, EventArgs e)
        {
            OpenPF();
        }

        private void ribBtnDgrNew_Click(object sender, EventArgs e)
        {
            NewPF();
        }

        void NewPF()
        {
            // Handlers are subscribed on the diagram editor singleton before the name form opens,
            // and a new name arrives through frmDiagram_NewNameCreated.
            frmEditDiagram.Instance.NewDiagramNameCreated += new DiagramFormHandler(this.frmDiagram_NewNameCreated);
            frmEditDiagram.Instance.HelpContextRequested += new Id.Core.HelpContext.HelpContextHandler(control_HelpContextRequested);
            frmEditDiagram.Instance.OpenPfNameForm(this);
        }


        private void ribBtnDgr_Click(object sender, EventArgs e)
        {
            OpenPF();
        }

        private void ribBtnDiagram_MouseEnter(object sender, MouseEventArgs e)
        {
            // The diagram drop-down is rebuilt by UpdateDiagramDropDownButton each time the
            // pointer enters the button.
            this.UpdateDiagramDropDownButton();
        }

        
           
}
}
