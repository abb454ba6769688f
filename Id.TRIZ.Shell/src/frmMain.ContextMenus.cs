/*
 * Drives the main form's About and update windows, the format painter, the right-click menus for
 * text, images and text frames, the fading pop-up bar near a selection, and the conversion of the
 * cursor into document coordinates. The format painter works in two steps: copyFormat stores
 * thirteen selection and list values in myFormatAL by fixed index, and pasteFormat reads them back
 * by the same indexes on the next mouse-up while the painter button is checked. Opening the text
 * menu resets it and then fills it in. UpdateContextMenu enables the submenu that matches the text
 * field at the caret, and ContextMenuTextSpell rebuilds the spelling suggestions after the Source
 * item. textControl1_MouseUp arms contextBarFlag, and textControl1_MouseMove then shows, fades,
 * places or hides formPopUp depending on how far the mouse is from curSelection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;

using Keyoti.RapidSpell;

using Id.Core.BaseTextField;
using Id.Core.DiagramTextField;
using Id.TRIZ.Matrix40;
using Id.Core.FileHandler;
using Id.Core.HelpContext;
using Id.Core.HyperLinkTextField;
using Id.Core.IdeaTextField;
using Id.Core.DirectionTextField;
using Id.Core.HtmlEventHandler;
using Id.TRIZ.Ideas;
using Id.Core.IdObjects;
using Id.Core.IsqTextField;
using Id.Core.LiteBrowser;
using Id.Core.Navigator;
using Id.Core.ColorPicker;
using Id.TRIZ.PFLauncher;
using Id.Core.ImageViewer;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.LicenseCrypt;
using Id.Core.UpdateManager;

using Id.Core.Thumb;



using Id.TRIZ.OpenAIChat;

using Id.TRIZ.IspProject;

using TXTextControl;

using System.Runtime.Versioning;

using Id.TRIZ.RefineBuilder;

namespace Id.TRIZ.Shell
{
public partial class frmMain : RibbonForm, IMessageFilter
{
    #region "Menu"
    /// <summary>
    /// Builds the About dialog from the version resource of the executing assembly's file. For the
    /// picture it uses favicon.ico first, then logo.png, then the main form's own icon. Each file
    /// is read fully into a MemoryStream before Image.FromStream, so the image does not depend on
    /// the file staying open.
    /// </summary>
    public void About()
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
        string strIcoPath = Application.StartupPath + @"\Shell\favicon.ico";
        string strImgPath = Application.StartupPath + @"\Shell\logo.png";
        using (frmAbout frmA = new frmAbout(fvi.ProductName, fvi.ProductVersion, fvi.LegalCopyright, lic1.ToString()))
        {
            if (File.Exists(strIcoPath))
            {
                frmA.Icon = new Icon(strIcoPath);
                frmA.picBox1.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strIcoPath)));
            }
            else
            {
                if (File.Exists(strImgPath))
                {
                    frmA.picBox1.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImgPath)));
                }
                else
                {
                    frmA.picBox1.Image = this.Icon.ToBitmap();
                }
            }
            // The update link in the dialog goes to CheckUpdate_Click. The using block disposes
            // the dialog after ShowDialog returns.
            frmA.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
            frmA.lnkUpdater.Click += new EventHandler(CheckUpdate_Click);
            frmA.ShowDialog();
        }
    }
    #endregion "Menu"
    #region "Main_Functions"
    /// <summary>
    /// Asks lic1 whether updating is allowed and passes its message back through reason. The local
    /// starts empty, so reason ends up as whatever lic1 wrote into it.
    /// </summary>
    private bool GetFreeUpdatePermission(ref string reason)
    {
        bool allow_update = false;
        string reason_message = "";
        allow_update = lic1.GetAllowUpdate(ref reason_message);
        reason = reason_message;
        return allow_update;
    }
    /// <summary>
    /// Opens a new update window only when no form named frmUpdate is open. Otherwise it brings the
    /// existing one forward.
    /// </summary>
    private void ShowUpdateForm()
    {
        Form MainForm = null;
        string RejectMessage = "";
        Form AboutForm = null;

        if (!FindOpenForms("frmUpdate", ref MainForm))
        {
            // Each call creates a fresh Updater from the stored download settings and the current
            // version. Its events are routed to this form's handlers before the window is shown.
            Updater upd = new Updater(downloadXml, GetVersion(), downloadFile, downloadAuto);
            upd.BackForms = new List<string>() { "frmStart", "frmMain" };
            upd.UpdateRequared += new DelegateUpdateRequared(updater_UpdateRequared);
            upd.UpdateManagerClosed += new DelegateUpdateManagerClosed(updater_UpdateManagerClosed);
            upd.UpdateManagerFormShown += new DelegateUpdateManagerFormShown(updater_UpdateManagerFormShown);
            upd.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
            upd.Stop();
            upd.ShowUpdateForm();
            // The window is shown first, and the license check comes after it. A refusal is
            // reported modally over the update form, and the updater is stopped again.
            if (!GetFreeUpdatePermission(ref RejectMessage))
            {
                Form updForm = GetOpenForm("frmUpdate");
                if (updForm != null)
                {
                    frmNotify fn = new frmNotify(RejectMessage, Id.TRIZ.Shell.Properties.Resources.infLicenseStatus);
                    fn.ShowDialog(updForm);
                }
                upd.Stop();
            }
        }
        else
        {
            // Invoke runs Focus and BringToFront on the thread that owns the existing update form.
            MainForm.Invoke(new System.Action(() => { MainForm.Focus(); }));
            MainForm.Invoke(new System.Action(() => { MainForm.BringToFront(); }));
        }
        // If the update was started from the About dialog's link, that dialog is closed so the
        // update window replaces it.
        if (FindOpenForms("frmAbout", ref AboutForm))
        {
            AboutForm.Close();
        }
    }
    private void upd_HelpContextRequested(object sender, HelpContextEventArgs e)
    {
    }
    /// <summary>
    /// Unlike the overload above, this reuses the existing updater field and hands it an already
    /// downloaded version description instead of building a new Updater.
    /// </summary>
    private void ShowUpdateForm(DownloadedVersionInfo v)
    {
        Form MainForm = null;
        if (!FindOpenForms("frmUpdate", ref MainForm))
        {
            updater.ShowUpdateForm(downloadXml, v);
        }
        else
        {
            MainForm.Focus();
            MainForm.BringToFront();
        }
    }
    /// <summary>
    /// Counts the pages that belong to the section returned by Sections.GetItem(). Page numbers
    /// start at 1 and go up to Pages. For example, with five pages where that section covers pages
    /// 3 and 4, the result is 2.
    /// </summary>
    public int GetNumberOfPages()
    {
        int numberOfPages = 0;
        int i = 1;
        while (i <= GetActiveTextControl().Pages)
        {
            try
            {
                // A page whose lookup throws is skipped silently, so it is not counted.
                if (GetActiveTextControl().GetPages()[i].Section == GetActiveTextControl().Sections.GetItem().Number)
                { numberOfPages++; }
            }
            catch { }
            i++;
        }
        return numberOfPages;
    }

    /// <summary>
    /// The order of these Add calls defines the slot layout that pasteFormat casts back by index: 0
    /// to 8 hold character attributes, 9 and 10 the bullet flag and character, and 11 and 12 the
    /// structured-list flag and format. Clearing first keeps the layout starting at slot 0.
    /// </summary>
    private void copyFormat()
    {
        myFormatAL.Clear();
        myFormatAL.Add(GetActiveTextControl().Selection.Baseline);
        myFormatAL.Add(GetActiveTextControl().Selection.Bold);
        myFormatAL.Add(GetActiveTextControl().Selection.FontName);
        myFormatAL.Add(GetActiveTextControl().Selection.FontSize);
        myFormatAL.Add(GetActiveTextControl().Selection.ForeColor);
        myFormatAL.Add(GetActiveTextControl().Selection.Italic);
        myFormatAL.Add(GetActiveTextControl().Selection.Strikeout);
        myFormatAL.Add(GetActiveTextControl().Selection.TextBackColor);
        myFormatAL.Add(GetActiveTextControl().Selection.Underline);
        myFormatAL.Add(GetActiveTextControl().InputFormat.BulletedList);
        myFormatAL.Add(GetActiveTextControl().InputFormat.BulletCharacter);
        myFormatAL.Add(GetActiveTextControl().InputFormat.StructuredList);
        myFormatAL.Add(GetActiveTextControl().InputFormat.StructuredListFormat);
    }

    /// <summary>
    /// Does nothing until copyFormat has filled the list at least once. Every cast assumes the
    /// exact slot order written by copyFormat.
    /// </summary>
    private void pasteFormat()
    {
        if (myFormatAL.Count >= 1)
        {
            GetActiveTextControl().Selection.Baseline = (int)myFormatAL[0];
            GetActiveTextControl().Selection.Bold = (bool)myFormatAL[1];
            GetActiveTextControl().Selection.FontName = (string)myFormatAL[2];
            GetActiveTextControl().Selection.FontSize = (int)myFormatAL[3];
            GetActiveTextControl().Selection.ForeColor = (Color)myFormatAL[4];
            GetActiveTextControl().Selection.Italic = (bool)myFormatAL[5];
            GetActiveTextControl().Selection.Strikeout = (bool)myFormatAL[6];
            GetActiveTextControl().Selection.TextBackColor = (Color)myFormatAL[7];
            GetActiveTextControl().Selection.Underline = (FontUnderlineStyle)myFormatAL[8];

            // A bulleted source reuses the target's current left indent with the stored bullet
            // character. A non-bulleted source switches bullets off on the target.
            if ((bool)myFormatAL[9])
            {
                int myIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                char myChar = (char)myFormatAL[10];
                InitBulletAttributes(myIndent, myChar);
            }
            else
            {
                GetActiveTextControl().InputFormat.BulletedList = false;
            }
            // Index 11 is the StructuredList flag, and slot 12 holds the matching NumberFormat.
            if ((bool)myFormatAL[11])
            {
                // When the stored structured-list flag is false, nothing is reset here, so an
                // existing numbered list on the target stays as it is.
                int myIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                NumberFormat numberFormat = (NumberFormat)myFormatAL[12];
                InitStructuredListAttributes(myIndent, numberFormat);
            }
        }
    }
    #endregion "Main_Functions"
    #region "Context"
    /// <summary>
    /// Runs each time the text menu opens, so every enabled and visible state is recomputed from
    /// the active control's current caret and selection.
    /// </summary>
    private void ContextMenu_Text_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        CancelContextBar(GetActiveTextControl());

        // Table Properties is usable only while the caret is inside a table.
        ContextMenu_Text_TableProperties.Enabled = GetActiveTextControl().Tables.GetItem() != null;
        ContextMenu_Text_Copy.Enabled = GetActiveTextControl().CanCopy;
        ContextMenu_Text_Paste.Enabled = CanPaste;

        // The hyperlink items appear only when the selection's formatting style is named "A".
        contextMenuLinkEdit.Visible = GetActiveTextControl().Selection.FormattingStyle == "A" ? true : false;
        contextMenuLinkOpen.Visible = GetActiveTextControl().Selection.FormattingStyle == "A" ? true : false;

        // The Copy-to-diagram caption is reset to its default here, because UpdateContextMenu may
        // replace it with the diagram's name.
        ContextMenu_Text_CopyToDiagram.Text = Properties.Resources.txtContextMenuCopyTextToDiagam;
        // In basic view the items are hidden only when wz is set. With wz null their visibility is
        // left as it was.
        if (basicView)
        {
            if (wz != null)
            {
                ContextMenuTextItemsVisible(false);
            }
        }
        else
        { ContextMenuTextItemsVisible(true); }
        UpdateContextMenu();
        ContextMenuTextSpell();
    }
    /// <summary>
    /// Removes every item after ContextMenu_Text_Source and then appends the current spelling
    /// suggestions. This way suggestions from an earlier opening never pile up.
    /// </summary>
    private void ContextMenuTextSpell()
    {
        ToolStripMenuItem item = null;
        // miPos counts from 1 and the loop breaks before incrementing on the Source item. If
        // Source is at index 7, miPos ends as 8, the first index after it. If Source is absent,
        // miPos exceeds the count and nothing is removed.
        int miPos = 1;

        foreach (var mi in ContextMenu_Text.Items)
        {
            if (mi is ToolStripMenuItem)
            {
                item = (ToolStripMenuItem)mi;
                if (item.Name == "ContextMenu_Text_Source")
                {
                    break;
                }
            }
            miPos++;
        }

        if (ContextMenu_Text.Items.Count > miPos)
            while (ContextMenu_Text.Items.Count > miPos)
                ContextMenu_Text.Items.RemoveAt(miPos);

        ToolStripItem[] tsi = rapidSpellDialog1.GetSuggestionsToolStripItems();

        // The separator is added only when there are suggestions, so a menu without suggestions
        // ends at the Source item.
        if (tsi != null)
        {
            ContextMenu_Text.Items.Add(new ToolStripSeparator());
            ContextMenu_Text.Items.AddRange(tsi);
        }
    }
    private void ContextMenuTextItemsVisible(bool visible)
    {
        toolStripSeparator11.Visible = visible;
        toolStripMenuItem4.Visible = visible;
        toolStripSeparator1.Visible = visible;
        copyToolStripMenuItem.Visible = visible;
    }
    /// <summary>
    /// Tag holds the diagram id that UpdateContextMenu stored for a direction field, and the
    /// launcher opens that diagram. If opening fails, the Tag is cleared.
    /// </summary>
    private void ContextMenu_Text_Source_Click(object sender, EventArgs e)
    {
        try
        {
            if (ContextMenu_Text_Source.Tag != "")
            {
                launcher.Show(ContextMenu_Text_Source.Tag.ToString());
            }
        }
        catch (Exception)
        {
            ContextMenu_Text_Source.Tag = "";
        }
    }
    /// <summary>
    /// Cut and Copy share the CanCopy test, because cutting needs a selection just as copying does.
    /// </summary>
    private void ContextMenu_Images_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        ContextMenu_Images_Cut.Enabled = textControl1.CanCopy;
        ContextMenu_Images_Copy.Enabled = textControl1.CanCopy;
        ContextMenu_Images_Paste.Enabled = textControl1.CanPaste;
    }
    private void ContextMenu_TextFrames_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        ContextMenu_TextFrames_Cut.Enabled = textControl1.CanCopy;
        ContextMenu_TextFrames_Copy.Enabled = textControl1.CanCopy;
        ContextMenu_TextFrames_Paste.Enabled = textControl1.CanPaste;
    }
    /// <summary>
    /// Cursor.Position is in screen coordinates. PointToClient converts it to this form's
    /// coordinates, which the menu's Show(this, point) overload expects.
    /// </summary>
    private void textControl1_ImageRightClicked(object sender, ImageEventArgs e)
    {
        ContextMenu_Images.Show(this, PointToClient(Cursor.Position));
    }
    /// <summary>
    /// If no text frame is found at the input position, the ordinary text menu is shown instead. If
    /// the lookup throws, the frame menu is shown as a fallback.
    /// </summary>
    private void textControl1_TextFrameRightClicked(object sender, TextFrameEventArgs e)
    {
        try
        {
            if (GetActiveTextControl().TextFrames.GetItem() == null)
                ContextMenu_Text.Show(this, PointToClient(Cursor.Position));
            else
                ContextMenu_TextFrames.Show(this, PointToClient(Cursor.Position));
        }
        catch
        {
            ContextMenu_TextFrames.Show(this, PointToClient(Cursor.Position));
        }
    }
    private void topicDeleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
        nav.RemoveTopic();
    }

    private void topicRenameToolStripMenuItem_Click(object sender, EventArgs e)
    {
        nav.UpdateTopic("update");
    }
    private NameValueCollection targetNvc = new NameValueCollection();
    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
        CopyDiagram();
    }

    private void CopyDiagram()
    {
        CopyDiagramToClipboard();
    }
    /// <summary>
    /// Where the diagram data comes from depends on whether the launcher's diagram window is
    /// visible. If it is, the id and name come from its last active diagram. If not, the id, name
    /// and URL come from the diagram text field at the caret. In both cases the content is fetched
    /// from the launcher by that id.
    /// </summary>
    private void CopyDiagramToClipboard()
    {
        //Регистрация информации о диаграмме в принимающий контрол для реагирования на событие Paste
        string strId = string.Empty;
        string strName = string.Empty;
        string strUrl = string.Empty;
        string strContent = string.Empty;
        if (launcher.IsPfVisible())
        {
            strId = launcher.GetLastActiveId();
            strName = launcher.GetPfName(strId);
        }
        else
        {
            TextField tf = GetActiveTextControl().TextFields.GetItem();
            strId = diagramField.GetTextFieldId(tf);
            strName = diagramField.GetPfName(tf);
            strUrl = diagramField.GetPfUrl(tf);
        }
        strContent = launcher.GetPfContent(strId);

        Id.Core.IdObjects.IdObj.Pf diagram = new Id.Core.IdObjects.IdObj.Pf(strId, strName, strContent, strUrl);
        // The Pf object is stored under the custom clipboard format name "DiagramFormat", so a
        // paste handler has to ask for that same name.
        Clipboard.SetData("DiagramFormat", diagram);
    }

    /// <summary>
    /// Scroll bars are switched off around SetZoom and then set to Both, so the control ends with
    /// both bars whatever they were before. The handlers below repeat this pattern for the other
    /// zoom levels.
    /// </summary>
    private void ContextMenu_Text_Zoom_25_Click(object sender, EventArgs e)
    {
        textControl1.ScrollBars = ScrollBars.None;
        SetZoom(25);
        textControl1.ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_50_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(50);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_75_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(75);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_100_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(100);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_110_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(110);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_130_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(130);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_150_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(150);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_200_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(200);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void ContextMenu_Text_Zoom_300_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ScrollBars = ScrollBars.None;
        SetZoom(300);
        GetActiveTextControl().ScrollBars = ScrollBars.Both;
    }

    private void openToolStripMenuIdea_Click(object sender, EventArgs e)
    {
        OpenIdealistEx();
    }
    /// <summary>
    /// Shows the idea list for the idea field at the caret. The list reopens at the stored location
    /// and size and is owned by this form. Spelling is handed over only after ShowForm returns.
    /// </summary>
    private void OpenIdealistEx()
    {
        try
        {
            string strIdeaId = ideaField.GetTextFieldId();
            ideas.FormLocation = locationIdeas;
            ideas.FormSize = ideaListSize;
            ideas.ShowForm(strIdeaId, this);
            ideas.Spelling = spelling;
        }
        catch (Exception msg)
        {
            // Any failure while opening the list is reported in a top-most error box instead of
            // being passed on.
            TopMostMessageBox.Show(msg.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    /// <summary>
    /// The color dialog supports sixteen custom colors. The current selection color is added only
    /// while fewer than sixteen are stored, so the list stops growing after that.
    /// </summary>
    private void ContextMenu_Text_Color_Click(object sender, EventArgs e)
    {
        using (ColorDialog1 = new ColorDialog())
        {
            // CustomColors takes Win32 BGR integers, not ARGB, which is why the color goes through
            // ColorToBGR before it is stored.
            if (m_CustomColors.Count < 16) m_CustomColors.Add(ColorToBGR(textControl1.Selection.ForeColor));

            ColorDialog1.CustomColors = m_CustomColors.ToArray();
            ColorDialog1.Color = textControl1.Selection.ForeColor;

            if (ColorDialog1.ShowDialog() == DialogResult.OK)
            {
                textControl1.Selection.ForeColor = ColorDialog1.Color;
            }
        }
    }
    /// <summary>
    /// Works like the text color handler but on TextBackColor, and it shares the same
    /// m_CustomColors list, so both dialogs show the same custom swatches.
    /// </summary>
    private void ContextMenu_Text_Background_Click(object sender, EventArgs e)
    {
        using (ColorDialog1 = new ColorDialog())
        {
            if (m_CustomColors.Count < 16) m_CustomColors.Add(ColorToBGR(textControl1.Selection.TextBackColor));

            ColorDialog1.CustomColors = m_CustomColors.ToArray();
            ColorDialog1.Color = textControl1.Selection.TextBackColor;

            if (ColorDialog1.ShowDialog() == DialogResult.OK)
            {
                textControl1.Selection.TextBackColor = ColorDialog1.Color;
            }
        }
    }
    private void contextMenuLinkEdit_Click(object sender, EventArgs e)
    {
        OpenHyperLinkForm();
    }
    /// <summary>
    /// Saves the selection as RTF and takes the URL from the text that GetHyperlinkUrl finds
    /// between "HYPERLINK" and the closing brace. Quotes and surrounding spaces are then removed.
    /// The form is sent to the back so the launched program can appear in front of it.
    /// </summary>
    private void contextMenuLinkOpen_Click(object sender, EventArgs e)
    {
        string strSelected = string.Empty;
        try
        {
            textControl1.Selection.Save(out strSelected, StringStreamType.RichTextFormat);
            string url = GetHyperlinkUrl(strSelected, "HYPERLINK", "}").Replace("\"", "").Trim();

            SendToBack();
            Process.Start(url);
        }
        catch (Exception ex)
        {
            TopMostMessageBox.Show(ex.Message, Properties.Resources.msgErrOpenHyperlinkCaption);
        }
    }
    /// <summary>
    /// Clears every check mark first, then checks the first item whose Tag text equals the current
    /// zoom factor. For example, zoom 110 checks the item tagged "110". If no tag matches, nothing
    /// is checked.
    /// </summary>
    private void ContextMenu_Text_Zoom_DropDownOpening(object sender, EventArgs e)
    {
        ToolStripMenuItem mi;
        foreach (object item in ContextMenu_Text_Zoom.DropDownItems)
        {
            mi = (ToolStripMenuItem)item;
            mi.Checked = false;
        }
        foreach (object item in ContextMenu_Text_Zoom.DropDownItems)
        {
            mi = (ToolStripMenuItem)item;
            if (GetActiveTextControl().ZoomFactor.ToString() == mi.Tag.ToString())
            {
                mi.Checked = true; break;
            }
        }
    }
    private void ContextMenu_Text_CopyToDiagram_Click(object sender, EventArgs e)
    {
        CopyTextToDiagram();
    }
    private void ContextMenu_TextFrames_Cut_Click(object sender, EventArgs e)
    {
        Cut();
    }

    private void ContextMenu_TextFrames_Copy_Click(object sender, EventArgs e)
    {
        Copy();
    }

    private void ContextMenu_TextFrames_Paste_Click(object sender, EventArgs e)
    {
        Paste();
    }

    private void ContextMenu_Images_Cut_Click(object sender, EventArgs e)
    {
        Cut();
    }

    private void ContextMenu_Images_Copy_Click(object sender, EventArgs e)
    {
        Copy();
    }

    private void ContextMenu_Images_Paste_Click(object sender, EventArgs e)
    {
        Paste();
    }
    /// <summary>
    /// The document is marked dirty only when the image dialog is confirmed, and the current
    /// CanUndo state is passed along.
    /// </summary>
    private void ContextMenu_Images_FormatImage_Click(object sender, EventArgs e)
    {
        if (textControl1.ImageAttributesDialog() == DialogResult.OK)
            fileHandler1.setDocumentDirty(true, textControl1.CanUndo);
    }
    private void ContextMenu_Text_Cut_Click(object sender, EventArgs e)
    {
        Cut();
    }

    private void ContextMenu_Text_Copy_Click(object sender, EventArgs e)
    {
        Copy(GetActiveTextControl());
    }

    private void ContextMenu_Text_Paste_Click(object sender, EventArgs e)
    {
        Paste();
    }

    private void ContextMenu_Text_Character_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().FontDialog();
    }

    private void ContextMenu_Text_Paragraph_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().ParagraphFormatDialog();
    }

    private void ContextMenu_Text_BulletsAndNumbering_Click(object sender, EventArgs e)
    {
        textControl1.ListFormatDialog();
    }

    /// <summary>
    /// The table dialog works directly on the active control. Confirming it marks the document
    /// dirty, and cancelling leaves the dirty state unchanged.
    /// </summary>
    private void ContextMenu_Text_InsertTable_Click(object sender, EventArgs e)
    {
        frmInsertTable fit = new frmInsertTable();
        fit.tx = GetActiveTextControl();
        if (fit.ShowDialog() == System.Windows.Forms.DialogResult.OK) fileHandler1.setDocumentDirty(true, GetActiveTextControl().CanUndo);
    }

    private void ContextMenu_Text_TableProperties_Click(object sender, EventArgs e)
    {
        GetActiveTextControl().TableFormatDialog();
    }

    private void ContextMenu_Text_Refine_Click(object sender, EventArgs e)
    {
        RefineDirection();
    }
    #endregion "Context"
    #region popUp
    /// <summary>
    /// The painter cursor is created lazily and kept for the lifetime of the form.
    /// </summary>
    private Cursor painterCursor;
    private void textControl1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // The painter cursor is built once from the embedded resource and shown on every move
        // while the painter button is checked.
        if (ribBtnPaint.Checked)
        {
            if (painterCursor == null) painterCursor = new Cursor(new MemoryStream(Properties.Resources.painter));
            Cursor.Current = painterCursor;
        }

        // If any text field starts strictly inside the current selection, the pop-up bar is
        // cancelled and the move handling stops. So the bar never appears over a selection that
        // contains a field.
        TextFieldCollectionBase.TextFieldEnumerator ienum = GetActiveTextControl().TextFields.GetEnumerator();
        try
        {
            while (ienum.MoveNext())
            {
                TextField tf = (TextField)ienum.Current;
                if (tf.Start > GetActiveTextControl().Selection.Start && tf.Start < GetActiveTextControl().Selection.Start + GetActiveTextControl().Selection.Length)
                {
                    CancelContextBar();
                    return;
                }
            }
        }
        finally
        {
            // The field enumerator is disposed in finally, both on the early return and on normal
            // completion.
            IDisposable disposable = ienum as IDisposable;
            if (disposable != null) disposable.Dispose();
        }
        // The pop-up logic runs only while there is a selection rectangle and MouseUp has set
        // contextBarFlag.
        if (!curSelection.IsEmpty && contextBarFlag)
        {
            // The direction is the axis with the larger move since lastX and lastY. A tie counts
            // as vertical.
            int dX = e.X - lastX;
            int dY = e.Y - lastY;
            if (Math.Abs(dX) > Math.Abs(dY)) mouseDir = dX > 0 ? MouseDirection.Right : MouseDirection.Left;
            else mouseDir = dY > 0 ? MouseDirection.Down : MouseDirection.Up;

            // The pop-up zone reaches 150 pixels left and right of curSelection and 80 pixels
            // above and below it.
            if (e.X < curSelection.X + 150 && e.X > curSelection.X - 150 || e.X > curSelection.X - 150 && e.X < curSelection.X + 150)
            {
                if (e.Y < curSelection.Y + 80 && e.Y > curSelection.Y - 80 || e.Y > curSelection.Y - 80 && e.Y < curSelection.Y + 80)
                {
                    if (!formPopUp.Visible)
                    {
                        formPopUp.Show();
                        GetActiveTextControl().Focus();
                    }
                    else
                    {
                        formPopUp.Visible = true;
                    }
                    // Opacity falls off linearly by 1 per 100 pixels along the movement axis. A
                    // value above 1, meaning the mouse is before the anchor, is reflected around
                    // 1. For example, X + 30 gives 0.7 and X - 30 gives 1.3, which is reflected to
                    // 0.7.
                    float distance;
                    switch (mouseDir)
                    {
                        case MouseDirection.Left:
                        case MouseDirection.Right:
                            distance = 1 - ((float)e.X - (float)curSelection.X) / 100.0F;
                            break;
                        case MouseDirection.Down:
                        case MouseDirection.Up:
                            distance = 1 - ((float)e.Y - (float)curSelection.Y) / 100.0F;
                            break;
                        default:
                            distance = 1 - ((float)e.X - (float)curSelection.X) / 100.0F;
                            break;
                    }
                    if (distance > 1) distance = 1 - (distance - 1);
                    formPopUp.Opacity = distance;
                    // The position is computed once per appearance. positionFlag is reset whenever
                    // the pop-up is hidden, so the next appearance places it again.
                    if (!positionFlag)
                    {
                        // When the left panel is shown, its width plus the splitter is added so
                        // the pop-up lines up with the text control. When that panel is collapsed
                        // the offset is 0.
                        int panelOffset = splitContainer2.Panel1Collapsed ? 0 : splitContainer2.SplitterDistance + splitContainer2.SplitterWidth;
                        formPopUp.Left = (this.Left + panelOffset) + GetActiveTextControl().Left + curSelection.X;
                        // The pop-up sits below the ribbon and about two font sizes above the
                        // selection point.
                        formPopUp.Top = this.Top + ribbon1.Height + GetActiveTextControl().Top + curSelection.Y - (int)GetActiveTextControl().Font.Size * 2;
                        positionFlag = true;
                    }
                }
                else if (e.Y > curSelection.Y + 95 || e.Y < curSelection.Y - 95)
                {
                    contextBarFlag = false;
                }
                else
                {
                    formPopUp.Visible = false;
                    positionFlag = false;
                }
            }
            else
            {
                // Horizontally, more than 160 pixels away disarms the pop-up, while the band
                // between 150 and 160 only hides it.
                if (e.X > curSelection.X + 160 || e.X < curSelection.X - 160)
                {
                    contextBarFlag = false;
                }
                else
                {
                    formPopUp.Visible = false;
                    positionFlag = false;
                }
            }
        }
    }
    private enum MouseDirection
    {
        Up,
        Down,
        Left,
        Right
    }
    #endregion popUp
    #region Unselect
    /// <summary>
    /// Returns true only when no text field is at the input position and the selected text ends
    /// with Environment.NewLine. A selection of a single character leaves strSel empty, so the
    /// result is false.
    /// </summary>
    private bool SelectNewLine()
    {
        bool res = false;
        if (GetActiveTextControl().TextFields.GetItem() == null)
        {
            if (GetActiveTextControl().Selection.Length > 0)
            {
                string strSel = string.Empty;
                if (GetActiveTextControl().Selection.Text.Length > 1)
                {
                    strSel = GetActiveTextControl().Selection.Text.Substring(GetActiveTextControl().Selection.Text.Length - 2);
                }

                if (strSel == Environment.NewLine)
                {
                    res = true;
                }
            }
        }
        return res;
    }
    /// <summary>
    /// Checks both the paragraph before the caret and the one at the caret. This also catches the
    /// case where the caret sits just after a heading.
    /// </summary>
    private bool ProtectParagraph()
    {
        int curPos = GetActiveTextControl().InputPosition.TextPosition;
        return (FindTopicFormatStyle(curPos - 1) || FindTopicFormatStyle(curPos));
    }
    /// <summary>
    /// A paragraph counts as a topic heading only when it is exactly one line long and its style
    /// name contains "Heading".
    /// </summary>
    private bool FindTopicFormatStyle(int textPos)
    {
        bool res = false;
        Paragraph par = GetActiveTextControl().Paragraphs.GetItem(textPos);
        if (par.Lines == 1)
        {
            if (par.FormattingStyle.Contains("Heading"))
            {
                res = true;
            }
        }
        return res;
    }
    /// <summary>
    /// Removes a trailing line break from the selection by shrinking it to Length - 2 + 1, one
    /// position less. For example, a length of 5 becomes 4.
    /// </summary>
    private void UnSelectText()
    {
        if (GetActiveTextControl().TextFields.GetItem() == null)  //Избавление от выделения текстового поля
        {
            if (GetActiveTextControl().Selection.Length > 0)  //Избавление от выделения перевода строки в конце выделенной строки
            {
                string strSel = string.Empty;
                if (GetActiveTextControl().Selection.Text.Length > 1)
                {
                    strSel = GetActiveTextControl().Selection.Text.Substring(GetActiveTextControl().Selection.Text.Length - 2);
                }
                if (strSel == Environment.NewLine)
                {
                    GetActiveTextControl().Selection.Length = GetActiveTextControl().Selection.Length - strSel.Length + 1;
                }
            }
        }
    }
    /// <summary>
    /// Starts by disabling or hiding every field-specific item. Then it re-enables only the item
    /// that matches the field type at the caret, so nothing carries over from an earlier opening.
    /// </summary>
    private void UpdateContextMenu()
    {
        ContextMenu_Text_Diagram.Enabled = false;
        ContextMenu_Text_Topic.Enabled = false;
        ContextMenu_Text_Idea.Enabled = false;
        ContextMenu_Text_Refine.Enabled = false;
        ContextMenu_Text_Source.Visible = false;
        ContextMenu_Text_Source.Tag = "";

        ContextMenu_Text_AI.Visible = showChat;

        // Copy-to-diagram is turned off whenever the caret is on a text field, whatever the
        // field's type.
        if (GetActiveTextControl().TextFields.GetItem() != null)
        {
            ContextMenu_Text_CopyToDiagram.Enabled = false;
            TextField tf = GetActiveTextControl().TextFields.GetItem();
            string strTextFieldType = GetTextFieldType(tf);
            switch (strTextFieldType)
            {
                case diagramAttrValue:
                    {
                        diagramField.SelectDiagramText(tf);
                        ContextMenu_Text_Diagram.Enabled = true;
                        break;
                    }
                // Topic Delete and Styles are offered only when the topic field is owned by iwb.
                case topicAttrValue:
                    {
                        isqf.SelectIsqTextField(tf);
                        ContextMenu_Text_Topic.Enabled = true;
                        if (isqf.GetTextFieldOwner(tf) == iwb)
                        {
                            topicDeleteToolStripMenuItem.Visible = true;
                            topicDeleteToolStripMenuItem.Enabled = true;
                            topicStylesToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            topicDeleteToolStripMenuItem.Visible = false;
                            topicDeleteToolStripMenuItem.Enabled = false;
                            topicStylesToolStripMenuItem.Enabled = false;
                        }
                        break;
                    }
                case ideaAttrValue:
                    {
                        ideaField.SelectIdeaText(tf);
                        ContextMenu_Text_Idea.Enabled = true;
                        break;
                    }
                // Refine follows the ribbon's object-refine button. Source appears only when the
                // diagram named by the field's dgrid attribute still exists in textControl1, and
                // its id is stored in Tag for the Source click handler.
                case directionAttrValue:
                    {
                        ContextMenu_Text_Refine.Enabled = ribBtnObjRef.Enabled;
                        string dgrid = BaseTextField.GetTextFieldAttrValue(tf, dgridAttr);
                        TextField tfRef = GetDiagramFieldById(dgrid, textControl1);
                        if (tfRef != null)
                        {
                            ContextMenu_Text_Source.Visible = true;
                            ContextMenu_Text_Source.Tag = dgrid;
                        }
                        break;
                    }
                default:
                    {
                        ContextMenu_Text_Diagram.Enabled = false;
                        ContextMenu_Text_Topic.Enabled = false;
                        ContextMenu_Text_Idea.Enabled = false;
                        ContextMenu_Text_Refine.Enabled = false;
                        ContextMenu_Text_Source.Visible = false;
                        ContextMenu_Text_Source.Tag = "";
                        break;
                    }
            }
        }
        else
        {
            ContextMenu_Text_CopyToDiagram.Enabled = false;
            if (textControl1.Selection.Length > 0)
            {
                // Copy-to-diagram is enabled only when textControl1 has a selection and the
                // launcher's diagram window is visible. The "~" in the caption template is
                // replaced by that diagram's name with its quotes removed.
                if (launcher.IsPfVisible())
                {
                    string strName = launcher.GetPfName(launcher.GetLastActiveId()).Replace("\"", "");
                    string strItemText = Properties.Resources.txtContentMenuCopyTextToDiagamTemplate.Replace("~", strName);
                    ContextMenu_Text_CopyToDiagram.Text = strItemText;
                    ContextMenu_Text_CopyToDiagram.Enabled = true;
                }
            }
        }
    }
    /// <summary>
    /// A mouse-up arms the pop-up bar and then calls SetPosition.
    /// </summary>
    private void textControl1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        contextBarFlag = true;
        SetPosition();
        //Формат по клику
        if (ribBtnPaint.Checked)
        {
            pasteFormat();
            ribBtnPaint.Checked = false;
            Cursor.Current = null;
        }

        EnableToolbarButtons();

        // A right-click opens the text menu at the mouse location inside the active control.
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            ContextMenu_Text.Show(GetActiveTextControl(), e.Location);
        }
    }
    #endregion Unselect
    #region Point
    /// <summary>
    /// Converts the screen cursor into document coordinates for the active control. Client pixels
    /// are multiplied by twipsPerInch divided by the screen DPI, rounded to a whole number by
    /// Convert.ToInt32, and the scroll location is added. For example, if the ratio comes to 15,
    /// client X 10 becomes 150 plus the horizontal scroll.
    /// </summary>
    private Point ConvertCursorPosToTXPos()
    {
        // The Graphics object is needed only to read the DPI, so it is disposed right away.
        Graphics g = GetActiveTextControl().CreateGraphics();
        float dpiX = g.DpiX;
        float dpiY = g.DpiY;
        g.Dispose();

        Point pointTx = GetActiveTextControl().PointToClient(Cursor.Position);
        int scY = GetActiveTextControl().ScrollLocation.Y;
        int scX = GetActiveTextControl().ScrollLocation.X;
        pointTx.X = pointTx.X * Convert.ToInt32(twipsPerInch / dpiX) + scX;
        pointTx.Y = pointTx.Y * Convert.ToInt32(twipsPerInch / dpiY) + scY;
        return pointTx;
    }
    /// <summary>
    /// Same conversion as the overload above, but for a given control instead of the active one, so
    /// callers can map the cursor into a specific control.
    /// </summary>
    private Point ConvertCursorPosToTXPos(TXTextControl.TextControl tx)
    {
        Graphics g = tx.CreateGraphics();
        float dpiX = g.DpiX;
        float dpiY = g.DpiY;
        g.Dispose();

        Point pointTx = tx.PointToClient(Cursor.Position);
        int scY = tx.ScrollLocation.Y;
        int scX = tx.ScrollLocation.X;
        pointTx.X = pointTx.X * Convert.ToInt32(twipsPerInch / dpiX) + scX;
        pointTx.Y = pointTx.Y * Convert.ToInt32(twipsPerInch / dpiY) + scY;
        return pointTx;
    }
    #endregion Point
}
}
