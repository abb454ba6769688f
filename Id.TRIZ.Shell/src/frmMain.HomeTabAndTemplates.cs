/*
 * Handles the Home ribbon tab of the main window, and reads and writes template settings kept as
 * XML strings. The click and color handlers call GetActiveTextControl on every event and apply
 * font, color, alignment and list formatting to that control's selection or input format. The list
 * handlers store the last chosen numbering and bullet styles in curNumber and curBullet, so the
 * plain list toggles can apply them again. Template lookups parse templatesXML again on each call
 * and take the first child of <projects> whose id or ext matches, usually currentTemplateId. Topic
 * target ids are read and written in the TargetISQTopics document, and LoadTemplatesPF fills the
 * templatesPF cache that UpdateTempltesPF reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TXTextControl;
using Id.Core.ColorPicker;
using Id.Core.HelpContext;
using Id.Core.FileHandler;
using Id.TRIZ.PFLauncher;


namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Main window of the application.
    /// </summary>
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Draws each font name of the list in its own font
        /// </summary>
        private void cmbFontName_DrawItem(object sender, DrawItemEventArgs e)
        {

            //No item to draw, return.
            if (e.Index == -1) return;

            //Draw the background on focus
            e.DrawBackground();

            //draw the focus rect
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus) e.DrawFocusRectangle();

            // Each item in cmbFontName is a Font object, and its name is drawn in that same font,
            // using the foreground color for the item's state so highlighted rows keep their
            // contrast.
            Font thefont = null;
            SolidBrush theBrush = new SolidBrush(e.ForeColor);

            thefont = cmbFontName.Items[e.Index] as Font;
            e.Graphics.DrawString(thefont.Name, thefont, theBrush, e.Bounds);
            // A new brush is created for every item drawn, so it is disposed here before the next
            // draw.
            theBrush.Dispose();
        }

        private void ribBtnFontShrink_Click(object sender, EventArgs e)
        {
            // ShrinkFont and GrowFont work on the active control's current selection, not on the
            // input format.
            GetActiveTextControl().Selection.ShrinkFont();
        }

        private void ribBtnFontGrow_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Selection.GrowFont();
        }

        /// <summary>
        /// Clicking the button and changing its color both copy ribColorFore.Color to the
        /// selection, so either path leaves the selection matching the button.
        /// </summary>
        private void ribColorFore_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Selection.ForeColor = ribColorFore.Color;
        }

        private void ribColorFore_ColorChanged(object sender, EventArgs e)
        {
            GetActiveTextControl().Selection.ForeColor = ribColorFore.Color;
        }

        private void colorPicker1_ColorSelected(object sender, ColorSelectedArg e)
        {
            // Only the button's color is set here; the selection changes in
            // ribColorFore_ColorChanged, when the ribbon raises that event for the new color.
            ribColorFore.Color = e.Color;
        }

        private void ribColorBack_ColorChanged(object sender, EventArgs e)
        {
            GetActiveTextControl().Selection.TextBackColor = ribColorBack.Color;
        }

        private void frmTextBackColor_ColorSelectedShort(object sender, ColorSelectedArg e)
        {
            // Like the foreground picker, this only sets the button; ribColorBack_ColorChanged is
            // the handler that writes TextBackColor to the selection.
            ribColorBack.Color = e.Color;
        }

        private void ribColorBack_Click(object sender, EventArgs e)
        {
            // The popup is placed just below the button: Bounds (100, 40, 30, 20) moves to (100,
            // 60), and PointToScreen then converts that point from form coordinates to screen
            // coordinates.
            Rectangle r = ribColorBack.Bounds;
            r.Y += r.Height;
            Point p = PointToScreen(r.Location);

            // A new borderless picker is created and shown modeless on each click, and its
            // ColorSelectedShort event feeds the chosen color back into ribColorBack.
            ShortColorPickerWindow frmTextBackColor = new ShortColorPickerWindow(p, FormBorderStyle.None);
            frmTextBackColor.ColorSelectedShort += new ColorPicker.colorSelected(frmTextBackColor_ColorSelectedShort);
            frmTextBackColor.Show();

        }

        private void ribBtnFontBold_Click(object sender, EventArgs e)
        {
            // Each font toggle applies the negation of the button's Checked value, so Checked is
            // read as the state before this click: an unchecked Bold button turns bold on, a
            // checked one turns it off.
            GetActiveTextControl().InputFormat.Bold = !ribBtnFontBold.Checked;
        }

        private void ribBtnFontItalic_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().InputFormat.Italic = !ribBtnFontItalic.Checked;
        }

        private void ribBtnFontUnderLine_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().InputFormat.Underline = !ribBtnFontUnderLine.Checked;
        }

        private void ribBtnFontStrike_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().InputFormat.Strikeout = !ribBtnFontStrike.Checked;
        }

        private void ribBtnFontSubscript_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().InputFormat.Subscript = !ribBtnFontSubscript.Checked;
        }

        private void ribBtnFontSuperScript_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().InputFormat.Superscript = !ribBtnFontSuperScript.Checked;
        }

        private void ribBtnShowChars_Click(object sender, EventArgs e)
        {
            // Unlike the font toggles, this flips Checked itself first and then copies the new
            // value to ControlChars, so the button and the display of control characters stay in
            // step.
            ribBtnShowChars.Checked = !ribBtnShowChars.Checked;
            GetActiveTextControl().ControlChars = ribBtnShowChars.Checked;
        }

        private void ribBtnIndentRight_Click(object sender, EventArgs e)
        {
            // The right-indent button indents the paragraph, and the left-indent button outdents
            // it.
            FormatIndent();
        }

        private void ribBtnIndentLeft_Click(object sender, EventArgs e)
        {
            FormatOutdent();
        }

        private void ribParLeft_Click(object sender, EventArgs e)
        {
            // The negated Checked value means a click on an unchecked button aligns left, and a
            // click on a checked one goes to AlignTextLeft(false).
            AlignTextLeft(!ribParLeft.Checked);
        }

        private void AlignTextLeft(bool lefted)
        {
            // true sets left alignment; false switches the input format to justified, so clearing
            // left alignment ends in justified text.
            if (lefted)
                GetActiveTextControl().InputFormat.LeftAligned = lefted;
            else
                GetActiveTextControl().InputFormat.Justified = true;
        }

        private void ribParCenter_Click(object sender, EventArgs e)
        {
            AlignTextCenter(!ribParCenter.Checked);
        }

        private void AlignTextCenter(bool centered)
        {
            // true centers the text; false falls back to AlignTextLeft(true), so clearing
            // centering ends in left alignment, not justified.
            if (centered)
                GetActiveTextControl().InputFormat.Centered = true;
            else
                AlignTextLeft(true);
        }

        private void ribParRight_Click(object sender, EventArgs e)
        {
            // Right and justified alignment write the negated Checked value straight to the input
            // format, without a fallback alignment.
            GetActiveTextControl().InputFormat.RightAligned = !ribParRight.Checked;
        }

        private void ribParJustify_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().InputFormat.Justified = !ribParJustify.Checked;
        }

        private void ribBtnNumberList_Click(object sender, EventArgs e)
        {
            SetStructuredList();
        }

        private void ribBtnNum_0_Click(object sender, EventArgs e)
        {
            // The four numbering buttons share one body: the button's Tag holds the style id
            // passed to SetStructuredListFormat, and a null Tag converts to 0, which removes the
            // list.
            RibbonButton btn = sender as RibbonButton;
            SetStructuredListFormat(Convert.ToInt32(btn.Tag));
        }

        private void ribBtnNum_3_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetStructuredListFormat(Convert.ToInt32(btn.Tag));
        }

        private void ribBtnNum_1_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetStructuredListFormat(Convert.ToInt32(btn.Tag));
        }

        private void ribBtnNum_2_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetStructuredListFormat(Convert.ToInt32(btn.Tag));
        }

        private void ribBtn_0_Click(object sender, EventArgs e)
        {
            // The five bullet buttons work the same way, with their Tag giving the bullet id 0 to
            // 4 for SetBulletChar.
            RibbonButton btn = sender as RibbonButton;
            SetBulletChar(Convert.ToInt32(btn.Tag));
        }

        private void ribBtn_1_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetBulletChar(Convert.ToInt32(btn.Tag));
        }

        private void ribBtn_2_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetBulletChar(Convert.ToInt32(btn.Tag));
        }

        private void ribBtn_3_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetBulletChar(Convert.ToInt32(btn.Tag));
        }

        private void ribBtn_4_Click(object sender, EventArgs e)
        {
            RibbonButton btn = sender as RibbonButton;
            SetBulletChar(Convert.ToInt32(btn.Tag));
        }

        private void ribBtnBulletList_Click(object sender, EventArgs e)
        {
            SetBullet();
        }

        private void ribBtnFormatDialog_Click(object sender, EventArgs e)
        {
            // Both list dialog buttons open the same ListFormatDialog; only an OK result marks the
            // document dirty, passing CanUndo as read after the dialog has closed.
            if (GetActiveTextControl().ListFormatDialog() == DialogResult.OK)
                fileHandler1.setDocumentDirty(true, GetActiveTextControl().CanUndo);
        }

        private void ribBtnNumerListDialog_Click(object sender, EventArgs e)
        {
            if (GetActiveTextControl().ListFormatDialog() == DialogResult.OK)
                fileHandler1.setDocumentDirty(true, GetActiveTextControl().CanUndo);
        }

        private void ribBtnFind_Click(object sender, EventArgs e)
        {
            Find();
        }

        private void ribBtnReplace_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Replace();
        }

        private void ribBtnSelect_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().SelectAll();
        }

        private void ribBtnCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void ribBtnPaint_Click(object sender, EventArgs e)
        {
            ribBtnPaint.Checked = true;
            copyFormat();
        }

        private void ribBtnCut_Click(object sender, EventArgs e)
        {
            // When the current text field is a diagram or the launcher's PF view is visible, the
            // diagram is removed with the cut flag set instead of a text cut.
            if (GetTextFieldType() == "diagram" || launcher.IsPfVisible())
            {
                bool cutInsteadofDelete = true;
                DeleteDiagram(cutInsteadofDelete);
            }
            else
                Cut();
        }

        private void ribBtnPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void ribBtnPasteDrop_Click(object sender, EventArgs e)
        {
            Paste();
        }

        private void ribBtnPasteSpecial_Click(object sender, EventArgs e)
        {

            // The dialog pastes into the active control and takes the form's RightToLeft setting.
            frmPasteSpecial frmPasteSpecial1 = new frmPasteSpecial()
            {
                TextControl = GetActiveTextControl(),
                RightToLeft = RightToLeft
            };
            // Help requests from the dialog go to the form's control_HelpContextRequested handler.
            frmPasteSpecial1.HelpContextRequested += new HelpContextHandler(this.control_HelpContextRequested);
            // Paste runs only when the dialog returns OK and an item is selected; the item's
            // string names the format passed to Paste.
            if ((frmPasteSpecial1.ShowDialog() == DialogResult.OK) && !(frmPasteSpecial1.SelectedItem == null))
            {
                Paste(frmPasteSpecial1.SelectedItem.ToString());
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            frmPasteSpecial1.Dispose();
        }

        private void ribBtnStyles_Click(object sender, EventArgs e)
        {
            OpenStylesForm();
        }

        private void SetStructuredListFormat(int btnID)
        {
            // The selection's left indent is read before the list changes, so a new list keeps the
            // paragraph's current indent.
            int leftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;

            // Id 0 removes the list, 1 gives Arabic numbers, 2 letters and 3 Roman numbers; any
            // other id changes no formatting.
            switch (btnID)
            {
                case 0: GetActiveTextControl().Selection.ListFormat.Type = TXTextControl.ListType.NotList;
                    break;
                case 1: InitStructuredListAttributes(leftIndent, NumberFormat.ArabicNumbers);
                    break;
                case 2: InitStructuredListAttributes(leftIndent, NumberFormat.Letters);
                    break;
                case 3: InitStructuredListAttributes(leftIndent, NumberFormat.RomanNumbers);
                    break;
            }

            // Any non-zero id, even one that no case handles, becomes curNumber, the style that
            // SetStructuredList reapplies; 0 leaves the remembered style as it is.
            if (btnID != 0)
            {
                curNumber = btnID;
            }
        }

        private void SetBulletChar(int btnID)
        {
            // The indent is captured before the bullet is set, for the same reason as in
            // SetStructuredListFormat.
            int leftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
            // Id 0 turns bullets off, and ids 1 to 4 each apply their own fixed bullet character.
            switch (btnID)
            {
                case 0: GetActiveTextControl().InputFormat.BulletedList = false;
                    break;
                case 1: InitBulletAttributes(leftIndent, '\u00b7');
                    break;
                case 2: InitBulletAttributes(leftIndent, '\u02d7');
                    break;
                case 3: InitBulletAttributes(leftIndent, '*');
                    break;
                case 4: InitBulletAttributes(leftIndent, '\u00ae');
                    break;
            }

            // A non-zero id is kept in curBullet so the plain bullet toggle uses the last chosen
            // character again.
            if (btnID != 0)
            {
                curBullet = btnID;
            }
        }
 
        private void SetBullet()
        {
            // With no bullet character at the input position, the toggle applies the last used
            // bullet, curBullet; otherwise it removes the bullet.
            if (GetActiveTextControl().InputFormat.BulletCharacter == null)
                SetBulletChar(curBullet);
            else
            {
                //if list preformat is applied, this command disables that
                SetBulletChar(0);
            }
        }

        /// <summary>
        /// The toggle follows the state of the active text control, which it formats.
        /// </summary>
        private void SetStructuredList()
        {
            // When the input format is not a structured list, the toggle applies curNumber;
            // otherwise it applies 0, which removes the list.
            if (GetActiveTextControl().InputFormat.StructuredList.Value == false)
            {
                SetStructuredListFormat(curNumber);
            }
            else
            {
                //if list preformat is applied, this command disables that
                SetStructuredListFormat(0);
            }
        }

        private void InitBulletAttributes(int leftindent, char ch)
        {
            // Setting BulletCharacter turns the bullet on, and then the list layout of the
            // paragraph at the input position is adjusted.
            GetActiveTextControl().InputFormat.BulletCharacter = ch;
            // Paragraphs.GetItem finds the paragraph that holds the current input text position,
            // so only that paragraph's list format is changed below.
            Paragraph aktPara = GetActiveTextControl().Paragraphs.GetItem(GetActiveTextControl().InputPosition.TextPosition);
            aktPara.ListFormat.FormatCharacter = ListFormatCharacter.Blank;
            // Every list made here gets a fixed hanging indent of 300, and its left indent is set
            // back to the value the caller captured.
            aktPara.ListFormat.HangingIndent = 300;
            aktPara.ListFormat.LeftIndent = leftindent;
        }

        private void InitStructuredListAttributes(int leftindent, NumberFormat fmt)
        {

            // Setting StructuredListFormat gives the structured list its numbering style; the same
            // paragraph layout as for bullets follows.
            GetActiveTextControl().InputFormat.StructuredListFormat = fmt;
            Paragraph aktPara = GetActiveTextControl().Paragraphs.GetItem(GetActiveTextControl().InputPosition.TextPosition);
            aktPara.ListFormat.FormatCharacter = ListFormatCharacter.Blank;
            aktPara.ListFormat.HangingIndent = 300;
            aktPara.ListFormat.LeftIndent = leftindent;
        }

        private void InitTabHomeLoacalization()
        {
            ribBtnPaste.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeToolTipTitlePaste;
            // Resource strings use '|' to mark line breaks, and these are turned into newlines to
            // make multi-line tooltips.
            ribBtnPaste.ToolTip = Id.TRIZ.Shell.Properties.Resources.ribTabHomeToolTipTextPaste.Replace('|', '\n');

            ribBtnCopy.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeToolTipTitleCopy;

            ribBtnCut.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeToolTipTitleCut;

            ribBtnPaint.ToolTip = Id.TRIZ.Shell.Properties.Resources.ribTabHomeToolTipTextPainter.Replace('|', '\n');

            ribBtnFontBold.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleBold;

            ribBtnFontItalic.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleItalic;

            ribBtnFontUnderLine.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleUnderline;

            ribBtnFontStrike.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleStrike;

            ribBtnFontSubscript.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleSubscript;

            ribBtnFontSuperScript.ToolTipTitle = Id.TRIZ.Shell.Properties.Resources.ribTabHomeTooltipTitleSuperscript;
        }

        /// <summary>
        /// Gives the homeurl attribute of the first &lt;projects&gt; child whose id equals
        /// currentTemplateId, or "" when none matches; unlike GetTemplatesSetting, a parse error in
        /// templatesXML is not caught.
        /// </summary>
        private string GetHomeUrlById()
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "homeurl");
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Same lookup as GetHomeUrlById, returning the searchrootfolder attribute of the current
        /// template.
        /// </summary>
        private string GetSearchRootFolderId()
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "searchrootfolder");
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Same lookup again, returning the searchindexfolder attribute of the current template.
        /// </summary>
        private string GetSearchIndexFolderId()
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "searchindexfolder");
                    break;
                }
            }
            return res;
        }


        /// <summary>
        /// Same lookup again, returning the directions attribute of the current template.
        /// </summary>
        private string GetDirectionsById()
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "directions");
                    break;
                }
            }
            return res;
        }

        private string GetFilterById()
        {
            string res = string.Empty;
            // "~" is a placeholder replaced by the matched ext: ext "abc" gives "Project
            // Files(*.abc)|*.abc"; when nothing matches, the placeholder stays in the returned
            // filter.
            string filter = "Project Files(*.~)|*.~";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "ext");
                    filter = filter.Replace("~", res);
                    break;
                }
            }
            return filter;
        }

        private string GetFilterById(ref int index)
        {
            string res = string.Empty;
            string filter = "Project Files(*.~)|*.~";
            // n counts <projects> children starting at 1, so it becomes the 1-based position of
            // the matching node.
            int n = 1;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "ext");
                    filter = filter.Replace("~", res);
                    break;
                }
                n++;
            }
            // A match at the third child gives index 3; with no match among four children, n has
            // passed the end and index is 5.
            index = n;
            return filter;
        }

        private int GetFilterIndexById()
        {
            // Counts 1-based positions like GetFilterById(ref int), but a node that matches only
            // counts as a match when its ext is not empty.
            int filterIndex = 1;
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(templatesXML);
                XmlNodeList propNodes = doc.SelectNodes("/projects/*");
                foreach (XmlNode node in propNodes)
                {
                    // A node with the current id but an empty ext does not stop the loop, so
                    // counting goes on past it.
                    if (GetXmlAttribute(node, "id") == currentTemplateId && GetXmlAttribute(node, "ext") != "")
                    {
                        break;
                    }
                    filterIndex++;
                }
            }
            catch (Exception)
            {
                // Any failure while loading or walking the XML gives position 1.
                filterIndex = 1;
            }
            return filterIndex;
        }

        /// <summary>
        /// Reverse lookup: the id of the first project whose ext equals the argument, or "" when
        /// none matches.
        /// </summary>
        private string GetIdByExt(string ext)
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "ext") == ext)
                {
                    res = GetXmlAttribute(node, "id");
                    break;
                }
            }
            return res;
        }

        private string GetSettingsById()
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (currentTemplateId == GetXmlAttribute(node, "id"))
                {
                    // OuterXml returns the whole matching element with its attributes and
                    // children, which GetTemplateId can parse back into an id.
                    res = node.OuterXml;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Like GetSettingsById, but the element is chosen by the first exact ext match instead of
        /// by currentTemplateId.
        /// </summary>
        private string GetSettingsByExt(string ext)
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            XmlNodeList propNodes = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "ext") == ext)
                {
                    res = node.OuterXml;
                    break;
                }
            }
            return res;
        }

        private string GetTemplateId(string settings)
        {
            string res = "";

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch any external DTDs or entities that the
            // settings markup refers to.
            doc.XmlResolver = null;
            doc.LoadXml(settings);
            // "*" selects the document element, so the id comes from the root of the settings
            // string, such as the element that GetSettingsById returns.
            XmlNodeList propNodes = doc.SelectNodes("*");
            foreach (XmlNode node in propNodes)
            {
                res = GetXmlAttribute(node, "id");
                break;
            }
            return res;
        }

        private string GetToolsById()
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(templatesXML);
            // Unlike the other lookups, this reads children of a <tools> root and returns their
            // directions attribute for the current template.
            XmlNodeList propNodes = doc.SelectNodes("/tools/*");
            foreach (XmlNode node in propNodes)
            {
                if (GetXmlAttribute(node, "id") == currentTemplateId)
                {
                    res = GetXmlAttribute(node, "directions");
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Reads any attribute of a project by explicit id; a parse error or a missing project
        /// gives "" instead of an exception.
        /// </summary>
        private string GetTemplatesSetting(string id, string setting)
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(templatesXML);
                XmlNodeList propNodes = doc.SelectNodes("/projects/*");
                foreach (XmlNode node in propNodes)
                {
                    if (GetXmlAttribute(node, "id") == id)
                    {
                        res = GetXmlAttribute(node, setting);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                res = string.Empty;
            }
            return res;
        }

        /// <summary>
        /// Same as the two-argument form, but it reads the given xml string instead of templatesXML
        /// and loads it with no resolver.
        /// </summary>
        private string GetTemplatesSetting(string id, string setting, string xml)
        {
            string res = string.Empty;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
                XmlNodeList propNodes = doc.SelectNodes("/projects/*");
                foreach (XmlNode node in propNodes)
                {
                    if (GetXmlAttribute(node, "id") == id)
                    {
                        res = GetXmlAttribute(node, setting);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                res = string.Empty;
            }
            return res;
        }

        /// <summary>
        /// Returns the xml with one project attribute changed, or the input string unchanged when
        /// loading fails or no project has that id.
        /// </summary>
        private string SetTemplatesSetting(string id, string setting, string value, string xml)
        {
            string res = xml;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlNodeList propNodes = doc.SelectNodes("/projects/*");
                foreach (XmlNode node in propNodes)
                {
                    if (GetXmlAttribute(node, "id") == id)
                    {
       
                        // Only an attribute whose current value is not empty is overwritten;
                        // nothing is added to the node.
                        if (GetXmlAttribute(node, setting) != "")
                        {
                            node.Attributes[setting].Value = value;
                        }
  
                        // Once the id matches, the returned string is the document reserialized,
                        // even when no attribute was changed.
                        res = doc.InnerXml;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return res;
        }

        /// <summary>
        /// topicid is the name of the attribute to set on the first topic node whose projectid
        /// matches; exceptions are discarded.
        /// </summary>
        private void SetTargetTopicId(string projectid, string topicid, string value)
        {
            try
            {
                XmlNodeList propNodes = TargetISQTopics.SelectNodes("/topics/*");
                foreach (XmlNode node in propNodes)
                {
                    if (GetXmlAttribute(node, "projectid") == projectid)
                    {
                        // As in SetTemplatesSetting, only an attribute that already has a value is
                        // overwritten.
                        if (GetXmlAttribute(node, topicid) != "")
                        {
                            node.Attributes[topicid].Value = value;
                        }
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the keys of the three submit targets into the dgrid, ideaid and dirid attributes
        /// of the current template's topic node.
        /// </summary>
        private void SetTargetTopicId()
        {
            try
            {
                XmlNodeList propNodes = TargetISQTopics.SelectNodes("/topics/*");
                foreach (XmlNode node in propNodes)
                {
                    if (GetXmlAttribute(node, "projectid") == currentTemplateId)
                    {
                        // If one of these attributes is missing, its lookup returns null, the
                        // exception is discarded, and any attributes already assigned before it
                        // keep their new values.
                        node.Attributes["dgrid"].Value = submitTargetDgr.Key; 
                        node.Attributes["ideaid"].Value = submitTargetIdea.Key;
                        node.Attributes["dirid"].Value = submitTargetDir.Key;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the attribute named by topicid from the first topic node whose projectid matches;
        /// no match or an error gives "".
        /// </summary>
        private string GetTargetTopicId(string projectid, string topicid)
        {
            string res = "";
            try
            {
                XmlNodeList propNodes = TargetISQTopics.SelectNodes("/topics/*");
                foreach (XmlNode node in propNodes)
                {
                    if (GetXmlAttribute(node, "projectid") == projectid)
                    {
                        res = GetXmlAttribute(node, topicid);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                res = "";
            }
            return res;
        }

        /// <summary>
        /// Fills templatesPF from the diagram templates XML: root &lt;templates&gt;, each child one
        /// template with attributes id (the template index) and name, its inner XML the
        /// parameters a diagram made from it starts with. Empty or unreadable XML leaves no
        /// templates.
        /// </summary>
        private void LoadTemplatesPF(string xml)
        {
            // The cache is cleared first, so an empty argument leaves no templates at all rather
            // than the earlier ones.
            templatesPF.Clear();
            if (string.IsNullOrEmpty(xml))
                return;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
                foreach (XmlNode node in doc.SelectNodes("/templates/*"))
                {
                    // Writing through the indexer means a repeated id replaces the earlier entry
                    // instead of throwing.
                    templatesPF[GetXmlAttribute(node, "id")] = new TemplatePF(GetXmlAttribute(node, "name"), node.InnerXml);
                }
            }
            catch (Exception)
            {
                // A parse error partway through also drops any templates already added, so the
                // cache holds either all templates or none.
                templatesPF.Clear();
            }
        }

        /// <summary>
        /// The parameters of the template with that index, "" when there is none.
        /// </summary>
        private void UpdateTempltesPF(string index, out string parameters)
        {
            TemplatePF template;
            // TryGetValue avoids an exception for an unknown index; parameters is then "".
            parameters = templatesPF.TryGetValue(index, out template) ? template.Parameters : string.Empty;
        }
    }
} //namespace Id.TRIZ.Shell
