/*
 * Handles the main window's file and edit commands: asking to save a dirty document, opening and
 * saving project files through fileHandler1, printing, and cut, copy, paste, undo and redo on the
 * active text control or on a given one. Both open paths run SaveDialog first and set the current
 * template's filters on the file handler. When a project loads, they switch the template if the
 * opened file's extension belongs to another one, then set up the wizard topic. Before each save,
 * viewer is cleared and the idea list and the launcher's Pf collection are handed to the file
 * handler. Paste turns the clipboard's contents into one format name, "Diagram" or a name from
 * CurrentFormat. Most formats are then loaded into the hidden textControl2, reshaped there, and
 * loaded into the target's selection.
 */
namespace Id.TRIZ.Shell
{
    using Core.FileHandler;
    using Core.IdObjects;
    using Core.Navigator;
    using Core.UpdateManager;
    using Id.TRIZ.IspProject;
    using Id.Core.OpenAI;
    using Id.TRIZ.Ideas;
    using Id.TRIZ.Matrix40;
    using Id.TRIZ.PFLauncher;
    using Id.TRIZ.RefineBuilder;
    using Id.TRIZ.Shell.Properties;
    using Id.Core.HelpContext;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using TXTextControl;
    using Core.Thumb;
    using Core.DiagramTextField;
    using Core.DirectionTextField;
    using Core.HyperLinkTextField;
    using System.Diagnostics;
    using Core.IsqTextField;

    using Newtonsoft.Json;
    using Core.ColorPicker;
    using Core.LiteBrowser;
    using Id.Core.TextFieldFormaterHandler;
    using Id.Core.ImageViewer;

    using Newtonsoft.Json.Linq;
    using System.Windows.Forms.Design;
    using System.ComponentModel.Design;
    using Keyoti.RapidSpell;
    using Id.Core.BaseTextField;
    using System.Net.NetworkInformation;
    using Id.Core.LicenseCrypt;
    using System.Resources;
    using System.Security.Policy;

    public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Asks whether to save a dirty document and reports the answer through saveresult, which
        /// the caller reads to decide whether to go on. A Yes whose save dialog is cancelled is
        /// reported as Cancel. When the document is clean, saveresult keeps whatever value the
        /// caller passed in. In the basic view the current topic is stored before the dirty flag is
        /// read.
        /// </summary>
        public void FileNew(ref DialogResult saveresult)
        {
            if (basicView)
            {
                SaveOneTopic();
            }
            // reset ignored words in spellchecker
            rapidSpellDialog1.ResetIgnoredWords();

            // document dirty?
            if (fileHandler1.DocumentDirty)
            {
                // The prompt text is built inline here, while SaveDialog takes its text from the
                // msgSaveDlg1 resource.
                switch (TopMostMessageBox.Show("Save changes to " +
                    fileHandler1.DocumentTitle + "?", "Question",
                    MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Cancel:
                        saveresult = DialogResult.Cancel;
                        return;
                    case DialogResult.Yes:
                        saveresult = DialogResult.Yes;
                        viewer = null;
                        // The idea list and the launcher's Pf collection are passed to the save
                        // along with the document, as in the other save paths of this form.
                        fileHandler1.FileSave(ideas.GetIdeaList(),
                            launcher.GetPfCollection());
                        // An empty file name after FileSave means the user cancelled the save
                        // dialog, which counts as Cancel.
                        if (fileHandler1.DocumentFileName == "")
                        {
                            saveresult = DialogResult.Cancel;
                            return; // don't continue if user cancelled save 
                        }
                        break;
                    case DialogResult.No:
                        // No just records the answer; nothing is saved and the dirty flag is left
                        // as it is.
                        saveresult = DialogResult.No;
                        break;
                }
            }
        }

        private void cmdRulers_Click(object sender, EventArgs e)
        {

            // The new visibility is the opposite of the ruler bar's current state, so each click
            // toggles it.
            ShowRulers(!rulerBar1.Visible);
        }
        /// <summary>
        /// Opens a file picked through the file handler's dialog, but only after SaveDialog has let
        /// the user save or cancel. The filter list and the pre-selected filter index both come
        /// from the current template.
        /// </summary>
        private void FileOpen()
        {
            // reset ignored words in spellchecker
            rapidSpellDialog1.ResetIgnoredWords();
            if (SaveDialog())
            {
                int idx = GetFilterIndexById();
                fileHandler1.FilesFilters = currentTemplateFilters;
                fileHandler1.FilterIndex = idx;
                Project prj = fileHandler1.FileOpen();
                // A null project means nothing was loaded, so the template and the wizard topic
                // are left unchanged.
                if (prj != null)
                {
                    // The parameterless overload reads the name the file handler now holds, so it
                    // must run after FileOpen has returned a project.
                    ResetTamplate();
                    InitWizartTopic();
                }
            }
        }
        /// <summary>
        /// Reset Tamplate by filename extension
        /// </summary>
        /// <param name="filename">open filename</param>
        private void ResetTamplate(string filename)
        {

            string currentTamplate;
            // Path.GetExtension keeps the leading dot, so "plan.abc" gives ".abc" and then "abc",
            // the key GetSettingsByExt looks up. A name without an extension gives an empty key.
            string ext = Path.GetExtension(filename).Replace(".", "");
            currentTamplate = GetTemplateId(GetSettingsByExt(ext));
            // Only a change of template triggers the reset, so opening another file of the current
            // template keeps the current state and objects.
            if (currentTamplate != currentTemplateId)
            {
                // The template id is looked up a second time with the same key. The state is
                // switched to it before ResetObjects runs.
                ResetCurrentState(GetTemplateId(GetSettingsByExt(ext)));
                ResetObjects();
            }
        }
        /// <summary>
        /// Reset Template by document name extension
        /// </summary>
        private void ResetTamplate()
        {
            string currentTamplate;
            // The extension is taken from fileHandler1.DocumentFileName, so the file handler must
            // already hold the opened file's name.
            string ext = Path.GetExtension(fileHandler1.DocumentFileName).Replace(".", "");
            currentTamplate = GetTemplateId(GetSettingsByExt(ext));
            // Example: if the current template id is "A" and the opened extension maps to "B", the
            // panels are re-docked, the state is switched to "B" and the objects are reset. If it
            // maps to "A", nothing happens.
            if (currentTamplate != currentTemplateId)
            {
                // As File > New does: the wizard's panel is parked until the wizard view asks for it.
                InitBasicViewPanelsDockStyle(true);
                ResetCurrentState(GetTemplateId(GetSettingsByExt(ext)));
                ResetObjects();
            }
        }
        /// <summary>
        /// Open file from filename parameter
        /// </summary>
        /// <param name="fileName">full file name</param>
        private void FileOpen(string fileName)
        {
            // reset ignored words in spellchecker
            rapidSpellDialog1.ResetIgnoredWords();
            // This overload sets no filter index because the file name is already given. The
            // filters are still set before the open, as in the dialog overload.
            if (SaveDialog())
            {
                fileHandler1.FilesFilters = currentTemplateFilters;
                Project prj = fileHandler1.FileOpen(fileName);
                if (prj != null)
                {
                    ResetTamplate();
                    InitWizartTopic();
                }

            }
        }
        /// <summary>
        /// This routine prompts the user to save if the document is dirthy
        /// </summary>
        /// <returns>true if saved or not dirty -- false if cancelled</returns> 
        private bool SaveDialog()
        {
            // No answers and a clean document both count as success. Cancel, and a cancelled Save As, stop the caller.
            bool Success = true;
            // Only a dirty document raises the prompt; otherwise Success stays true and the caller
            // goes on at once.
            if (fileHandler1.DocumentDirty)
            {
                DialogResult result = TopMostMessageBox.Show(Resources.msgSaveDlg1 +
                    fileHandler1.DocumentTitle + "?", Resources.msgSaveDlg1,
                    MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Yes)
                {
                    viewer = null;
                    fileHandler1.FileSave(ideas.GetIdeaList(),
                        launcher.GetPfCollection());
                    // As in FileNew, an empty DocumentFileName after FileSave is read as a
                    // cancelled save dialog and makes the result false.
                    Success = fileHandler1.DocumentFileName != "";
                }
                else if (result == DialogResult.Cancel)
                {
                    Success = false;
                }
            }

            return Success;
        }
        /// <summary>
        /// Gives each image in textControl1 an export name built from its position in the Images
        /// collection: 0.jpg, 1.jpg, 2.jpg and so on. Names within one document therefore never
        /// repeat.
        /// </summary>
        private void ChangeImageAttr()
        {
            int n = 0;
            foreach (TXTextControl.Image image in textControl1.Images)
            {
                image.ExportFileName = n.ToString() + ".jpg";
                n += 1;
            }
        }
        /// <summary>
        /// Saves through the file handler, then copies the handler's dirty flag into
        /// ideas.IdeasDirty and from there into the form's ideasDirty field. This keeps all three
        /// flags in step with what the handler reports after the save.
        /// </summary>
        private void FileSave()
        {
            try
            {
                viewer = null;
                // See whether we may save the document silently.
                fileHandler1.FileSave(ideas.GetIdeaList(),
                    launcher.GetPfCollection());
                // The flag is read after FileSave returns, so it reflects the result of this save,
                // whether it completed or was cancelled.
                ideas.IdeasDirty = fileHandler1.DocumentDirty;
                ideasDirty = ideas.IdeasDirty;
            }
            catch (Exception exc)
            {
                // A failed save is reported in an error box rather than thrown. The two idea flags
                // are then not updated, because the copy lines are skipped.
                TopMostMessageBox.Show(exc.Message, Resources.msgErrSave,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves under a name chosen through the file handler. Unlike FileSave, this method leaves
        /// the idea dirty flags as they were.
        /// </summary>
        private void FileSaveAs()
        {
            // Call the file handlers FileSaveAs method.
            try
            {
                viewer = null;
                fileHandler1.FileSaveAs(ideas.GetIdeaList(),
                    launcher.GetPfCollection());

            }
            catch (Exception exc)
            {
                TopMostMessageBox.Show(exc.Message, Resources.msgErrSave,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #region routines for all the toolbar buttons
        /// <summary>
        /// The print job title is a fixed prefix followed by the document title.
        /// </summary>
        public void Print()
        {
            // print document
            textControl1.Print("TX Text Control Words .NET Express - " +
                fileHandler1.DocumentTitle);
        }

        /// <summary>
        /// Uses the same title scheme as Print.
        /// </summary>
        public void PrintPreview()
        {
            // print preview document
            textControl1.PrintPreview("TX Text Control Words .NET Express - " +
                fileHandler1.DocumentTitle);
        }

        /// <summary>
        /// When GetTextFieldType reports the diagram type, cutting deletes the diagram with an
        /// alert instead of putting it on the clipboard. Any other selection goes through the
        /// active control's own Cut.
        /// </summary>
        public void Cut()
        {
            if (GetTextFieldType() == diagramAttrValue)
            {
                bool alert = true;
                DeleteDiagram(alert);
                // In the basic view the topic is stored again once the diagram has been removed.
                if (basicView)
                {
                    SaveOneTopic();
                }
            }
            else
            {
                // cut selection
                GetActiveTextControl().Cut();
            }
        }
        /// <summary>
        /// Cuts on the given control directly, with no diagram check, unlike the parameterless Cut.
        /// </summary>
        public void Cut(TextControl tx)
        {
            // cut selection
            tx.Cut();
        }
        private void CutEx()
        {
            // Forwards to Cut, so diagram fields are handled the same way here.
            Cut();
        }
        public void Copy()
        {
            try
            {
                // textControl1_ImageCreated is detached before copying, and the TX fragment case
                // of Paste attaches it again. Removing a handler that is not attached does nothing
                // in C#, so repeated copies do no harm.
                GetActiveTextControl().ImageCreated -= textControl1_ImageCreated;
                // copy selection
                GetActiveTextControl().Copy();
            }
            catch (Exception exc)
            {
                // Copy errors are shown with the product name as the caption and are not rethrown.
                TopMostMessageBox.Show(exc.Message, idProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void Copy(TextControl tx)
        {
            try
            {
                // The handler is detached only when the control is named textControl1, because
                // that is the control it is attached to.
                if (tx.Name == "textControl1")
                {
                    textControl1.ImageCreated -= textControl1_ImageCreated;
                }
                // copy selection
                tx.Copy();
            }
            catch (Exception exc)
            {
                TopMostMessageBox.Show(exc.Message, idProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fallback for image data that Clipboard.GetImage returns as null. It reads an enhanced
        /// metafile straight from the native clipboard, draws it onto a white bitmap of the same
        /// size and inserts that bitmap into the active document.
        /// </summary>
        private void _Paste()
        {
            if (Clipboard.GetDataObject() != null)
            {
                IDataObject data = Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.EnhancedMetafile))
                {
                    // The native clipboard has to be opened by this window before
                    // GetClipboardData. CloseClipboard runs whether or not a metafile handle is
                    // found.
                    if (OpenClipboard(this.Handle))
                    {
                        if (IsClipboardFormatAvailable(CF_ENHMETAFILE))
                        {
                            IntPtr metafileHandle = GetClipboardData(CF_ENHMETAFILE);
                            if (!metafileHandle.Equals(IntPtr.Zero))
                            {
                                // Passing false means disposing the Metafile does not delete the
                                // handle, which still belongs to the clipboard.
                                Metafile mf = new Metafile(metafileHandle, false);
                                Rectangle rect = new Rectangle(0, 0, mf.Width, mf.Height);
                                Bitmap bmp = new Bitmap(mf.Width, mf.Height);
                                Graphics g = Graphics.FromImage(bmp);
                                // The white fill gives any unpainted area of the metafile a white
                                // background. Example: a 200 by 100 metafile becomes a 200 by 100
                                // bitmap.
                                g.FillRectangle(new SolidBrush(Color.White), rect);
                                g.DrawImage(mf, rect);
                                g.Dispose();
                                mf.Dispose();
                                mf = null;
                                InsertImage(new TXTextControl.Image(bmp));
                                bmp.Dispose();
                                bmp = null;
                            }
                        }
                        CloseClipboard();
                    }
                }
                else
                {
                    // This message means the clipboard holds no enhanced metafile, so there is
                    // nothing this fallback can insert.
                    TopMostMessageBox.Show(Resources.msgClipboardImgFormat);
                }
            }
            else
            {
                TopMostMessageBox.Show(Resources.msgClipboardEmpty);

            }
        }
        /// <summary>
        /// Does the same as _Paste, but inserts the bitmap into the given control instead of the
        /// active one.
        /// </summary>
        private void _Paste(TextControl tx)
        {
            if (Clipboard.GetDataObject() != null)
            {
                IDataObject data = Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.EnhancedMetafile))
                {
                    if (OpenClipboard(this.Handle))
                    {
                        if (IsClipboardFormatAvailable(CF_ENHMETAFILE))
                        {
                            IntPtr metafileHandle = GetClipboardData(CF_ENHMETAFILE);
                            if (!metafileHandle.Equals(IntPtr.Zero))
                            {
                                Metafile mf = new Metafile(metafileHandle, false);
                                Rectangle rect = new Rectangle(0, 0, mf.Width, mf.Height);
                                Bitmap bmp = new Bitmap(mf.Width, mf.Height);
                                Graphics g = Graphics.FromImage(bmp);
                                g.FillRectangle(new SolidBrush(Color.White), rect);
                                g.DrawImage(mf, rect);
                                g.Dispose();
                                mf.Dispose();
                                mf = null;
                                InsertImage(new TXTextControl.Image(bmp), tx);
                                bmp.Dispose();
                                bmp = null;
                            }
                        }
                        CloseClipboard();
                    }
                }
                else
                {
                    TopMostMessageBox.Show(Resources.msgClipboardImgFormat);
                }
            }
            else
            {
                TopMostMessageBox.Show(Resources.msgClipboardEmpty);

            }
        }
        public void Paste()
        {
            string currentClipFormat = string.Empty;
            try
            {
                // A DiagramFormat entry takes priority over every other format on the clipboard.
                if (Clipboard.ContainsData("DiagramFormat"))
                {
                    currentClipFormat = "Diagram";
                }
                else
                {
                    // CurrentFormat reduces the control's clipboard formats to a single enum
                    // value. Its name, such as "HTMLFormat", is the case label that Paste(string)
                    // matches.
                    currentClipFormat = CurrentFormat(GetActiveTextControl().GetClipboardFormats()).ToString();
                }
                Paste(currentClipFormat);
            }
            catch (Exception ex)
            {
                // Any error during format detection or pasting is shown as a message and does not
                // reach the caller.
                TopMostMessageBox.Show(ex.Message);
            }
        }
        public void Paste(TextControl tx)
        {
            string currentClipFormat = string.Empty;
            try
            {
                if (Clipboard.ContainsData("DiagramFormat"))
                {
                    currentClipFormat = "Diagram";
                }
                else
                {
                    // Same detection as the parameterless Paste, but it reads the formats of the
                    // given control.
                    currentClipFormat = CurrentFormat(tx.GetClipboardFormats()).ToString();
                }
                Paste(currentClipFormat, tx);
            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message);
            }
        }
        public void Paste(string clipFormat)
        {
            // Pasting is refused while the active control reports a text field at the input
            // position. The user gets a warning and nothing is inserted.
            if (GetActiveTextControl().TextFields.GetItem() != null)
            {
                TopMostMessageBox.Show(Resources.msgPaste,
                   idProductName, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                return;
            }

            System.Drawing.Image image;
            string fragment = string.Empty;
            try
            {

                switch (clipFormat)
                {
                    case "Diagram":
                        // The clipboard holds a whole Pf object. Its title, URL and XML content
                        // are used to build a new diagram.
                        IdObj.Pf dp = Clipboard.GetData("DiagramFormat") as IdObj.Pf;
                        string diagramTitle = dp.Title;
                        // If a diagram field already has this title, ignoring case,
                        // diagramCopyName is appended once and the search stops. Example: pasting
                        // "Plan" into a document that holds "PLAN" gives "Plan" followed by that
                        // suffix.
                        foreach (TextField tx in GetActiveTextControl().TextFields)
                        {
                            if (GetTextFieldType(tx) == diagramAttrValue)
                            {
                                if (diagramField.GetPfName(tx).ToUpper() == dp.Title.ToUpper())
                                {
                                    diagramTitle += diagramCopyName;
                                    break;
                                }
                            }
                        }
                        NewDiagram(diagramTitle, dp.Url);
                        // The field at the input position after NewDiagram is taken as the new
                        // diagram. Its id is the key for the XML content in the launcher. A null
                        // field leaves the diagram without content.
                        TextField textFieldNew = GetActiveTextControl().TextFields.GetItem();
                        if (textFieldNew != null)
                        {
                            launcher.SetContent(dp.XmlContent, diagramField.GetTextFieldId(textFieldNew));
                        }
                        break;

                    case "TXTextControlImage":
                        GetActiveTextControl().Paste(ClipboardFormat.TXTextControlFormat);
                        break;


                    case "Image":
                        // GetImage returns null for image data it cannot convert, and _Paste then
                        // tries an enhanced metafile instead.
                        image = Clipboard.GetImage();
                        if (image != null)
                        {
                            TXTextControl.Image clipboardImage = new TXTextControl.Image(image);
                            if (clipboardImage != null)
                            {
                                InsertImage(clipboardImage);
                            }
                        }
                        else
                            _Paste();
                        break;
                    case "TXTextControlFormat":
                        // The clipboard RTF is loaded once to collect its non-editable fields.
                        // Only when there are any is it reshaped here; otherwise the control's own
                        // Paste handles it.
                        List<TextField> tfList = new List<TextField>();
                        textControl2.Text = String.Empty;
                        textControl2.Load(Clipboard.GetText(TextDataFormat.Rtf), StringStreamType.RichTextFormat);
                        foreach (TextField tf in textControl2.TextFields)
                        {
                            if (!tf.Editable)
                            {
                                tfList.Add(tf);
                            }
                        }
                        if (tfList.Count > 0)
                        {
                            textControl2.Text = String.Empty;
                            textControl2.Selection.Length = 0;
                            textControl2.Selection.Bold = false;
                            textControl2.Selection.Italic = false;
                            // The second load starts from a cleared control with the selection
                            // empty and bold and italic off, so no formatting from earlier content
                            // leaks in.
                            textControl2.Load(Clipboard.GetText(TextDataFormat.Rtf), StringStreamType.RichTextFormat);
                            for (int i = 0; i < tfList.Count; i++)
                            {
                                textControl2.TextFields.Remove(tfList[i], true);
                            }
                            textControl2.SelectAll();
                            // The pasted text takes the left indent of the target's selection, so
                            // it lines up with the paragraph it lands in.
                            textControl2.Selection.ParagraphFormat.LeftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                            textControl2.Save(out fragment, StringStreamType.RichTextFormat);
                            // The scratch document's closing paragraph mark is stripped, as for a drop,
                            // so the pasted text lands inline and adds no paragraph.
                            fragment = fragment.Replace(@"\par }", "}");
                            GetActiveTextControl().Selection.Load(fragment, StringStreamType.RichTextFormat);
                            GetActiveTextControl().Focus();
                            // This handler is re-attached here because Copy detaches it; it is
                            // taken off first, so a second paste does not attach it twice.
                            GetActiveTextControl().ImageCreated -= textControl1_ImageCreated;
                            GetActiveTextControl().ImageCreated += textControl1_ImageCreated;
                        }
                        else
                            GetActiveTextControl().Paste();
                        break;
                    case "HTMLFormat":
                        {
                            int lftIndex = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                            int blkValue = GetActiveTextControl().Paragraphs.GetItem(
                                GetActiveTextControl().InputPosition.TextPosition).Number;
                            TXTextControl.Paragraph p = GetActiveTextControl().Paragraphs.GetItem(
                                GetActiveTextControl().InputPosition.TextPosition);

                            // The CF_HTML text is read with autoconversion allowed. It is then
                            // loaded into the scratch control, which rewrites it as a fragment.
                            IDataObject ido = Clipboard.GetDataObject();
                            String htmlText = (String)ido.GetData(DataFormats.Html, true);
                            // On runtimes at this version or later the string is used as is. On
                            // older ones it is turned back into bytes with the default code page
                            // and read again as UTF-8.
                            if (Environment.Version.CompareTo(new Version("4.0.30319.17929")) >= 0)
                            {
                                // do nothing
                            }
                            else
                                htmlText = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(htmlText));

                            // The scratch control is emptied, with its selection reset to position
                            // 0 and bold and italic off, so nothing from an earlier paste carries
                            // into this one.
                            textControl2.Text = string.Empty;
                            textControl2.Selection.Start = 0;
                            textControl2.Selection.Length = 0;
                            textControl2.Selection.Bold = false;
                            textControl2.Selection.Italic = false;
                            textControl2.Load(htmlText, StringStreamType.HTMLFormat);
                            textControl2.SelectAll();
                            textControl2.Selection.ParagraphFormat.LeftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                            // Unlike the RTF cases, the HTML fragment is loaded as saved, with no
                            // paragraph mark stripped.
                            textControl2.Save(out fragment, StringStreamType.HTMLFormat);
                            GetActiveTextControl().Selection.Load(fragment, StringStreamType.HTMLFormat);
                            GetActiveTextControl().Focus();
                        }
                        break;
                    case "PlainText":
                        GetActiveTextControl().Paste(ClipboardFormat.PlainText);
                        break;
                    case "RichTextFormat":
                        textControl2.Text = String.Empty;
                        textControl2.Clear();
                        string validRTF = GetValidRtf(Clipboard.GetText(TextDataFormat.Rtf));
                        textControl2.Load(validRTF, StringStreamType.RichTextFormat);
                        textControl2.SelectAll();
                        textControl2.Selection.ParagraphFormat.LeftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                        textControl2.Save(out fragment, StringStreamType.RichTextFormat);
                        // The indent is read back from the scratch control after the save; at this
                        // point it equals the target's indent set just above. Example: an indent
                        // of 720 is passed on as "720".
                        int iindent = textControl2.Selection.ParagraphFormat.LeftIndent;
                        // SetTableLeftIndent receives the fragment and that indent, so tables in
                        // the fragment take the same indent as the text around them.
                        fragment = SetTableLeftIndent(fragment, iindent.ToString());
                        // The closing paragraph mark is stripped as above.
                        fragment = fragment.Replace(@"\par }", "}");
                        GetActiveTextControl().Selection.Load(fragment, StringStreamType.RichTextFormat);
                        GetActiveTextControl().Focus();

                        break;
                    default:
                        // Names with no case here fall back to the control's own Paste.
                        GetActiveTextControl().Paste();
                        break;
                }

            }
            catch (Exception exc)
            {
                TopMostMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Runs the same steps as Paste(string) on the given control. The TX fragment case here
        /// does not re-attach the ImageCreated handler.
        /// </summary>
        public void Paste(string clipFormat, TextControl tx)
        {
            if (tx.TextFields.GetItem() != null)
            {
                TopMostMessageBox.Show(Resources.msgPaste,
                   idProductName, MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                return;
            }

            System.Drawing.Image image;
            string fragment = string.Empty;
            try
            {

                switch (clipFormat)
                {
                    case "Diagram":
                        IdObj.Pf dp = Clipboard.GetData("DiagramFormat") as IdObj.Pf;
                        string diagramTitle = dp.Title;
                        // The title clash check runs over the fields of tx, with the same
                        // case-insensitive rule as the other overload.
                        foreach (TextField tf in tx.TextFields)
                        {
                            if (GetTextFieldType(tf) == diagramAttrValue)
                            {
                                if (diagramField.GetPfName(tf).ToUpper() == dp.Title.ToUpper())
                                {
                                    diagramTitle += diagramCopyName;
                                    break;
                                }
                            }
                        }
                        NewDiagram(diagramTitle, dp.Url);
                        TextField textFieldNew = tx.TextFields.GetItem();
                        if (textFieldNew != null)
                        {
                            launcher.SetContent(dp.XmlContent, diagramField.GetTextFieldId(textFieldNew));
                        }
                        break;

                    case "TXTextControlImage":
                        tx.Paste(ClipboardFormat.TXTextControlFormat);
                        break;


                    case "Image":
                        image = Clipboard.GetImage();
                        if (image != null)
                        {
                            TXTextControl.Image clipboardImage = new TXTextControl.Image(image);
                            if (clipboardImage != null)
                            {
                                InsertImage(clipboardImage, tx);
                            }
                        }
                        else
                            _Paste(tx);
                        break;
                    case "TXTextControlFormat":
                        List<TextField> tfList = new List<TextField>();
                        textControl2.Text = String.Empty;
                        textControl2.Load(Clipboard.GetText(TextDataFormat.Rtf), StringStreamType.RichTextFormat);
                        foreach (TextField tf in textControl2.TextFields)
                        {
                            if (!tf.Editable)
                            {
                                tfList.Add(tf);
                            }
                        }
                        if (tfList.Count > 0)
                        {
                            textControl2.Text = String.Empty;
                            textControl2.Selection.Length = 0;
                            textControl2.Selection.Bold = false;
                            textControl2.Selection.Italic = false;
                            textControl2.Load(Clipboard.GetText(TextDataFormat.Rtf), StringStreamType.RichTextFormat);
                            for (int i = 0; i < tfList.Count; i++)
                            {
                                textControl2.TextFields.Remove(tfList[i], true);
                            }
                            textControl2.SelectAll();
                            textControl2.Selection.ParagraphFormat.LeftIndent = tx.Selection.ParagraphFormat.LeftIndent;
                            textControl2.Save(out fragment, StringStreamType.RichTextFormat);
                            // The scratch document's closing paragraph mark is stripped here as
                            // well, so the text lands inline.
                            fragment = fragment.Replace(@"\par }", "}");
                            tx.Selection.Load(fragment, StringStreamType.RichTextFormat);
                            tx.Focus();
                        }
                        else
                            tx.Paste();
                        break;
                    case "HTMLFormat":
                        {
                            int lftIndex = tx.Selection.ParagraphFormat.LeftIndent;
                            int blkValue = tx.Paragraphs.GetItem(
                                tx.InputPosition.TextPosition).Number;
                            TXTextControl.Paragraph p = tx.Paragraphs.GetItem(
                                tx.InputPosition.TextPosition);

                            IDataObject ido = Clipboard.GetDataObject();
                            String htmlText = (String)ido.GetData(DataFormats.Html, true);
                            if (Environment.Version.CompareTo(new Version("4.0.30319.17929")) >= 0)
                            {
                                // do nothing
                            }
                            else
                                htmlText = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(htmlText));

                            textControl2.Text = string.Empty;
                            textControl2.Selection.Start = 0;
                            textControl2.Selection.Length = 0;
                            textControl2.Selection.Bold = false;
                            textControl2.Selection.Italic = false;
                            textControl2.Load(htmlText, StringStreamType.HTMLFormat);
                            textControl2.SelectAll();
                            textControl2.Selection.ParagraphFormat.LeftIndent = tx.Selection.ParagraphFormat.LeftIndent;
                            textControl2.Save(out fragment, StringStreamType.HTMLFormat);
                            tx.Selection.Load(fragment, StringStreamType.HTMLFormat);
                            tx.Focus();
                        }
                        break;
                    case "PlainText":
                        tx.Paste(ClipboardFormat.PlainText);
                        break;
                    case "RichTextFormat":
                        textControl2.Text = String.Empty;
                        textControl2.Clear();
                        string validRTF = GetValidRtf(Clipboard.GetText(TextDataFormat.Rtf));
                        textControl2.Load(validRTF, StringStreamType.RichTextFormat);
                        textControl2.SelectAll();
                        textControl2.Selection.ParagraphFormat.LeftIndent = tx.Selection.ParagraphFormat.LeftIndent;
                        textControl2.Save(out fragment, StringStreamType.RichTextFormat);
                        int iindent = textControl2.Selection.ParagraphFormat.LeftIndent;
                        fragment = SetTableLeftIndent(fragment, iindent.ToString());
                        fragment = fragment.Replace(@"\par }", "}");
                        tx.Selection.Load(fragment, StringStreamType.RichTextFormat);
                        tx.Focus();

                        break;
                    default:
                        tx.Paste();
                        break;
                }

            }
            catch (Exception exc)
            {
                TopMostMessageBox.Show(exc.Message);
            }
        }

        private string GetValidRtf(string rtf)
        {
            // Contains guarantees the text has at least six characters, so the IndexOf call below,
            // with a count of 6, stays in range.
            if (rtf.Contains(@"{\urtf")) 
            {
                if (rtf.IndexOf(@"{\urtf", 0, 6) == 0)
                {
                    rtf = rtf.Replace(@"{\urtf", @"{\rtf");
                }
            }
            return rtf;
        }
        /// <summary>
        /// Get bytes from html string.
        /// </summary>
        public byte[] GetBytesFromCF_HtmlString(string cf_html)
        {
            byte[] bytes = null;

            // The string is encoded with the default code page and decoded again. If that round
            // trip gives back the same string, every character fits in the code page.
            bytes = Encoding.Default.GetBytes(cf_html);
            string test = Encoding.Default.GetString(bytes);

            // Compare that the string is roughly equal (minus extra nulls).
            if (test.Equals(cf_html))
            {
                // Even when the round trip succeeds, runtimes at this version or later get UTF-8
                // bytes. Older runtimes keep the default code page bytes. Example: an ASCII-only
                // string on a newer runtime yields UTF-8 bytes, which for ASCII are the same
                // bytes.
                if (Environment.Version.CompareTo(new Version("4.0.30319.17929")) >= 0)
                {
                    bytes = Encoding.UTF8.GetBytes(cf_html);
                }

            }
            else
            {
                // UTF-8 fits where ASCII doesn't in this case.
                bytes = Encoding.UTF8.GetBytes(cf_html);
            }

            return bytes;
        }
        /// <summary>
        /// Combines the two paths and normalises the result. Example: "C:\docs" with "..\img\a.png"
        /// gives "C:\img\a.png". If relativePath is rooted, Path.Combine returns it and
        /// referencePath is ignored.
        /// </summary>
        public static string ResolveRelativePath(string referencePath, string relativePath) =>
    Path.GetFullPath(Path.Combine(referencePath, relativePath));
        #endregion

        /// <summary>
        /// Writes protect to Editable exactly as given on the field at textControl1's input
        /// position, so true leaves the field editable. This happens only when there is a field and
        /// a non-empty selection; otherwise nothing changes. The method always works on
        /// textControl1, not on the active control.
        /// </summary>
        public void Protect(bool protect)
        {
            TextField tf = textControl1.TextFields.GetItem();
            if (tf != null)
            {
                if (textControl1.Selection.Length > 0)
                {
                    tf.Editable = protect;
                }
            }
        }
        /// <summary>
        /// Turns the set of formats present into a sum with one power of two each: HTML 1,
        /// TXTextControlImage 2, Image 4, PlainText 8, RichTextFormat 16, TXTextControlFormat 32.
        /// Known sums are mapped to a single format, and any other sum leaves PlainText. A format
        /// listed twice sets its flag only once.
        /// </summary>
        private ClipboardFormat CurrentFormat(ClipboardFormat[] fmArr)
        {
            bool[] formatsArr = new bool[7];//binary index
            ClipboardFormat curFormat = ClipboardFormat.PlainText;
            foreach (ClipboardFormat f in fmArr)
            {
                if (f == ClipboardFormat.HTMLFormat)
                {    //base 2
                    formatsArr[0] = true;
                }
                if (f == ClipboardFormat.TXTextControlImage)
                {
                    formatsArr[1] = true;
                }
                if (f == ClipboardFormat.Image)
                {
                    formatsArr[2] = true;
                }
                if (f == ClipboardFormat.PlainText)
                {
                    formatsArr[3] = true;
                }
                if (f == ClipboardFormat.RichTextFormat)
                {
                    formatsArr[4] = true;
                }
                if (f == ClipboardFormat.TXTextControlFormat)
                {
                    formatsArr[5] = true;
                }
            }
            // Math.Pow yields a double, and its ToString gives whole-number text such as "28",
            // which the switch compares as a string.
            double formatSum = 0;
            for (int i = 0; i < formatsArr.Length; i++)
            {
                if (formatsArr[i])
                {
                    formatSum += Math.Pow(2, i);
                }
            }
            switch (formatSum.ToString())
            {
                // 11 is HTML, TXTextControlImage and PlainText (1+2+8); 1 is HTML alone.
                case "11":
                case "1":
                    curFormat = ClipboardFormat.HTMLFormat;
                    break;
                // 5 is HTML with Image (1+4); 3 is HTML with TXTextControlImage (1+2).
                case "5":
                case "3":
                    //3 is dual format with bit map
                    curFormat = ClipboardFormat.HTMLFormat;
                    break;
                // 10 is TXTextControlImage with PlainText (2+8); 14 adds Image (2+4+8).
                case "10":
                case "14":
                    curFormat = ClipboardFormat.TXTextControlImage;
                    break;
                // 13 is HTML, Image and PlainText (1+4+8); 4 is Image alone; 15 is the first four
                // formats together (1+2+4+8).
                case "13":
                case "4":
                case "15":
                    curFormat = ClipboardFormat.Image;
                    break;
                // 28 is Image, PlainText and RichTextFormat together (4+8+16).
                case "28":
                    curFormat = ClipboardFormat.RichTextFormat;
                    break;
                // 32 is the TX format alone. With anything else beside it, for example 8+16+32=56,
                // the sum falls to the default.
                case "32":
                    curFormat = ClipboardFormat.TXTextControlFormat;
                    break;
                // Example: plain text with RTF gives 8+16=24, which has no case, so PlainText is
                // returned.
                default:
                    break;
            }
            return curFormat;
        }
        /// <summary>
        /// For textControl1 the selection is hidden while undoing and shown again afterwards. If
        /// the navigator exists and is visible, its heading tree is rebuilt and shown, so it
        /// matches the restored text. Any other active control just undoes. Exceptions are
        /// swallowed, so a failed undo shows nothing.
        /// </summary>
        public void Undo()
        {
            try
            {
                if (GetActiveTextControl().Name == "textControl1")
                {
                    textControl1.HideSelection = true;
                    textControl1.Undo();
                    if (nav != null)
                    {
                        if (nav.Visible)
                        {
                            nav.RefreshHeadingTree();
                            nav.ShowNavigator(nav.HeadingsXML, this);
                        }
                    }

                    // This line is skipped if Undo or the navigator refresh throws, because the
                    // catch below does not restore the selection.
                    textControl1.HideSelection = false;

                }
                else
                {
                    GetActiveTextControl().Undo();

                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Follows Undo step for step, calling Redo instead, including the navigator refresh for
        /// textControl1 and the swallowed exceptions.
        /// </summary>
        public void Redo()
        {
            try
            {
                if (GetActiveTextControl().Name == "textControl1")
                {
                    textControl1.HideSelection = true;
                    textControl1.Redo();
                    if (nav != null)
                    {
                        if (nav.Visible)
                        {
                            nav.RefreshHeadingTree();
                            nav.ShowNavigator(nav.HeadingsXML, this);
                        }
                    }

                    textControl1.HideSelection = false;

                }
                else
                {
                    GetActiveTextControl().Redo();

                }
            }
            catch (Exception) { }
        }
        public void Find()
        {
            // find dialog
            GetActiveTextControl().Find();
        }

        private string GetProductName()
        {
            // Reads ProductName from the version resource of the file this assembly was loaded
            // from, not from assembly attributes.
            Assembly asmFile = Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(asmFile.Location);
            return info.ProductName;
        }
    }
}
