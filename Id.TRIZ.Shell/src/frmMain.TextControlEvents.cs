/*
 * Event handlers and helpers for the main form's rich text editor: dropping files, rich text and
 * HTML onto it, keyboard shortcuts and key blocking next to read-only text fields, image
 * insertion, the topic dialog, page breaks and starting a new document. A drag works in two
 * stages: DragOver runs again and again as the mouse moves and records internalDrop,
 * dropCurrentLeftIndent and dragPos, and DragDrop later reads those fields for the same drag. Both
 * InsertImage overloads build each image in the scratch control textControl2, save it as Word
 * bytes and load those bytes into the target's selection. While they load, they unhook
 * textControl1_ImageCreated, so that handler only scales images that arrive by other routes. Most
 * handlers act on whatever GetActiveTextControl returns at that moment, but the page size helpers
 * always read textControl1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Keyoti.RapidSpell;
using TXTextControl;
using Id.TRIZ.Shell.Properties;
using Id.TRIZ.Ideas;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.IspProject;
using Id.Core.BaseTextField;
using Id.Core.HtmlEventHandler;
using Id.Core.IdObjects;
using Id.Core.IsqTextField;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.DirectionTextField;
using Id.Core.Thumb;
using Id.Core.UpdateManager;
using Id.Core.HelpContext;
using System.Web;
using Id.Core.Navigator;
using System.Threading;
using System.Diagnostics;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The main form of IWB-4
    /// </summary>
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        #region TextControl1 Event handlers

        /// <summary>
        /// Handles a drop in three stages: file lists first, then rich text, which returns when
        /// done, then HTML. It relies on DragOver having set internalDrop, dropCurrentLeftIndent
        /// and dragPos for this same drag. Any exception is shown to the user in a top-most message
        /// box and is not rethrown.
        /// </summary>
        void textControl1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Words the user chose to ignore in the spelling dialog are cleared on every drop,
                // whatever kind of data arrives.
                this.rapidSpellDialog1.ResetIgnoredWords();
                // let's see if this is an image that has been dropped

                if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
                {
                    // If the first format the drag reports is "UntrustedDragDrop", the drop is
                    // dropped here, before any file path is read.
                    string[] fileDrop = e.Data.GetFormats();
                    if (fileDrop[0] == "UntrustedDragDrop")
                        return;

                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                    if (files != null)
                    {
                        if (files.Length > 0)
                        {
                            // The caret moves to the point under the mouse once, before the loop,
                            // so every dropped file is inserted at that point one after another
                            // and the control takes focus.
                            this.GetActiveTextControl().InputPosition =
                                new InputPosition(this.ConvertCursorPosToTXPos());
                            this.GetActiveTextControl().Focus();
                        }
                        foreach (string file in files)
                        {
                            // Each file is tried as an image first. InsertImage returns false only
                            // when it throws, and only then is the file checked as a PF file and
                            // inserted as one.
                            TXTextControl.Image image =
                                new TXTextControl.Image { FileName = file };

                            if (!this.InsertImage(image))
                            {
                                if (this.CheckPfFile(file))
                                {
                                    this.InsertPf(file);
                                    // Blocks the UI thread for 100 ms after each inserted PF file
                                    // before the next file is handled.
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                }

                // rich text file dragged?
                if (e.Data.GetDataPresent(DataFormats.Rtf) == true)
                {
                    // Puts the paragraph indent that DragOver captured from the drop target back
                    // onto the current selection.
                    this.GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = this.dropCurrentLeftIndent;

                    // internalDrop is true when the drag offered "TX32 Format". In that case the
                    // rich text goes through textControl2 so that every dropped paragraph gets the
                    // captured left indent before it reaches the active control.
                    if (internalDrop)
                    {
                        // Each "\par }" in the RTF, such as the paragraph mark just before the
                        // closing brace, becomes "}", so the dropped text does not bring a
                        // trailing paragraph break with it.
                        string strEnd = @"\par }";
                        string strRep = String.Empty;
                        strRep = e.Data.GetData("Rich Text Format").ToString();
                        strRep = strRep.Replace(strEnd, "}");
                        this.textControl2.Text = string.Empty;
                        this.textControl2.Load(strRep, TXTextControl.StringStreamType.RichTextFormat);
                        this.textControl2.SelectAll();
                        this.textControl2.Selection.ParagraphFormat.LeftIndent = this.dropCurrentLeftIndent;
                        // After the indent is applied the RTF is saved again, and the same
                        // replacement is run once more before the result is loaded into the active
                        // control's selection.
                        this.textControl2.Save(out strRep, TXTextControl.StringStreamType.RichTextFormat);
                        strRep = strRep.Replace(strEnd, "}");
                        this.GetActiveTextControl().Selection.Load(strRep, TXTextControl.StringStreamType.RichTextFormat);
                    }
                    else
                    {
                        // Rich text from outside a text control is left as dropped, and only the
                        // paragraph indent is adjusted.
                        AdjustParagraphIndent(GetActiveTextControl());
                    }
                    // Returns so that data carrying both RTF and HTML is not handled twice.
                    return;
                }
                // By now the control has inserted the HTML itself. The range from dragPos to the
                // caret is selected, given the captured indent, and then deselected. Example:
                // dragPos 40 and caret 65 give Start 40 and Length 25, and the caret ends up back
                // at 65.
                if (e.Data.GetDataPresent(DataFormats.Html))
                {
                    int endPosition = this.GetActiveTextControl().InputPosition.TextPosition;
                    this.GetActiveTextControl().Selection.Start = this.dragPos.TextPosition;
                    this.GetActiveTextControl().Selection.Length = (endPosition - this.dragPos.TextPosition);
                    this.GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = this.dropCurrentLeftIndent;
                    this.GetActiveTextControl().Selection.Length = 0;
                    this.GetActiveTextControl().InputPosition = new InputPosition(endPosition);
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user; nothing is rolled back.
                TopMostMessageBox.Show(ex.Message, idProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each new drag clears the state in fileDragDrop and hands it the dragged file list. If
        /// the data has no file list, the cast gives null. Any exception is swallowed, so the drag
        /// goes on.
        /// </summary>
        void textControl1_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                this.fileDragDrop.Reset();
                this.fileDragDrop.CheckDraggedFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Scrolling either way closes the context bar, which would otherwise stay at a screen
        /// position that no longer matches the text.
        /// </summary>
        void textControl1_VScroll(object sender, EventArgs e)
        {
            CancelContextBar();
        }

        void textControl1_HScroll(object sender, EventArgs e)
        {
            CancelContextBar();
        }

        void textControl1_ImageDeleted(object sender, ImageEventArgs e)
        {
        }


        /// <summary>
        /// Does a linear, case-sensitive search for an exact format name among those the drag
        /// offers. Returns false when nothing matches or no formats are offered.
        /// </summary>
        private bool FindDataFormat(string format, DragEventArgs e)
        {
            bool found = false;

            string[] fileDrop = e.Data.GetFormats();
            for (int index = 0; index < fileDrop.Length; index++)
            {
                if (fileDrop[index] == format)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Runs repeatedly while the mouse moves over the control, so its fields always describe
        /// the latest point under the cursor. The drop is allowed only when no text field lies at
        /// that point. On any exception internalDrop is reset and the drop is refused.
        /// </summary>
        void textControl1_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                this.internalDrop = FindDataFormat("TX32 Format", e);
                this.dropCurrentLeftIndent = GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                // Moving the input position here is what makes the TextFields.GetItem check and
                // dragPos below refer to the point under the mouse rather than the old caret.
                this.GetActiveTextControl().InputPosition =
                    new InputPosition(this.ConvertCursorPosToTXPos()); // very important
                Debug.Print(this.GetActiveTextControl().InputPosition.Line + ":" + this.GetActiveTextControl().InputPosition.TextPosition);
                this.dragPos = null;
                this.dragPos = new InputPosition(this.GetActiveTextControl().InputPosition.TextPosition);
                // GetItem returns the text field at the input position. Allowing All only when it
                // is null keeps drops out of fields.
                e.Effect = (this.GetActiveTextControl().TextFields.GetItem() == null) ?
                   DragDropEffects.All : DragDropEffects.None;
                this.GetActiveTextControl().Focus();
            }
            catch (Exception)
            {
                this.internalDrop = false;
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Checks to see if the KeyCode passed is in the array
        /// !!!!!! ALWAYS CHECK THE KEYCODE VALUES IN CASE OF NEW VERSIONS !!!!!!
        /// </summary>
        /// <param name="code">System.Windows.Forms.Keys</param>
        private bool CheckKeyCode(Keys code)
        {
            // Returns true only for PageUp, PageDown, Up and Down. KeyDown uses this to let these
            // vertical moves bypass all its own handling.
            bool isVerticalKey = false;
            switch (code)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Up:
                case Keys.Down:
                    isVerticalKey = true;
                    break;
            }
            return isVerticalKey;
        }

        /// <summary>
        /// Keys other than the four vertical ones reset the selection point and hide the popup.
        /// They record whether Ctrl was held and then run the shortcut table. At column 0 they are
        /// also checked against a read-only field that may start just after the caret.
        /// </summary>
        void textControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (CheckKeyCode(e.KeyCode) == false)
            {
                curSelection = Point.Empty;
                this.formPopUp.Visible = false;
                this.positionFlag = false;

                ctrlFlag = e.Control; // CTRL key pressed?

                // The object reference button stays enabled only while the caret is in a text
                // field of the direction type.
                if (GetTextFieldType() != directionAttrValue)
                {
                    ribBtnObjRef.Enabled = false;
                }
                // Process the Keyboard commands
                HandleKeys(e);

                // Now disable if its an arrow key or other out of bounds key stroke
                if (this.GetActiveTextControl().InputPosition.Column == 0)
                {
                    // Key_Down may set SuppressKeyPress, after HandleKeys has had its turn with
                    // the same event.
                    Key_Down(e);
                }
            }
        }

        /// <summary>
        /// Looks for a text field that starts one position after the caret. Example: with the caret
        /// at 10, a field starting at 11 is found. Editable fields leave the key unsuppressed. For
        /// read-only fields only the EnableDataEntryKeys result stays, so navigation keys, Enter
        /// and Delete pass and typed characters are suppressed.
        /// </summary>
        private void Key_Down(KeyEventArgs e)
        {
            TextField tF = CheckTextField(GetActiveTextControl().InputPosition.TextPosition + 1);
            if (tF != null)
            {
                e.SuppressKeyPress = false;
                if (tF.Editable)
                {

                }
                else
                {
                    e.SuppressKeyPress = EnableKeys(e);
                    e.SuppressKeyPress = EnableDataEntryKeys(e);
                }
            }
        }

        /// <summary>
        /// Returns true only when Left is pressed at column 0 inside a table cell whose name is not
        /// empty.
        /// </summary>
        private bool DisableColumn0(KeyEventArgs e)
        {
            bool blAnswer = false;
            if (GetActiveTextControl().Tables.GetItem().Cells.GetItem().Name.Length > 0)
            {
                if (GetActiveTextControl().InputPosition.Column == 0)
                {
                    if (e.KeyCode == Keys.Left)
                    {
                        blAnswer = true;
                    }
                }
            }
            return blAnswer;
        }

        #region ////////// Check if the cursor is at a position of a tablecell or not.
        /// <summary>
        /// Check if the cursor is at a position of a Tablecell or not.
        /// </summary>
        /// <param name="cl"></param>
        /// <returns></returns>
        private bool IsTableCell(TableCell cl)
        {
            // Wraps the cell's name in a temporary TextField so BaseTextField can read attributes
            // encoded in that name. Returns true when the type attribute is "cell" and the id
            // attribute starts with "CELLTXT". A null cell gives false.
            bool blAnswer = false;
            if (cl != null)
            {
                if (cl != null)
                {
                    TextField tF = new TextField();
                    BaseTextField bTF = new BaseTextField(GetActiveTextControl());
                    tF.Name = cl.Name;
                    // check if it's a cell field and the id name is originally from a CELLTXT
                    if (bTF.GetTextFieldAttribValue(tF, "type") == "cell")
                    {
                        if (bTF.GetTextFieldAttribValue(tF, "id").Substring(0, 7) == "CELLTXT")
                        {
                            blAnswer = true;
                        }
                    }
                }
            }
            return blAnswer;
        }
        #endregion ////////// Check if the cursor is at a position of a tablecell or not.

        /// <summary>
        /// Returns the first text field in the active control whose Start equals pos exactly, or
        /// null when none does. Fields that merely contain pos are not matched.
        /// </summary>
        private TextField CheckTextField(int pos)
        {
            TextField tField = null;
            foreach (TextField tF in GetActiveTextControl().TextFields)
            {
                if (tF.Start == pos)
                {
                    tField = tF;
                    break;
                }
            }
            return tField;
        }

        /// <summary>
        ///  KeyboardControl for TAB order. Also confirm Insert Mode and selected text!
        /// </summary>
        private bool EnableKeys(KeyEventArgs dataKey)
        {
            // Returns false for horizontal and vertical navigation keys, Home and End, meaning
            // they should not be suppressed. Every other key returns true.
            bool blAnswer = true;
            switch (dataKey.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    blAnswer = false;
                    break;
            }
            return blAnswer;
        }

        /// <summary>
        /// With Ctrl held, maps letters to editor commands, and any Ctrl combination not listed is
        /// swallowed by the default case. Without Ctrl, only Delete is handled here, and only
        /// inside diagram or topic fields.
        /// </summary>
        private void HandleKeys(KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.P: // Print Control
                        Print();
                        break;
                    case Keys.O: // Open Control
                        FileOpen();
                        break;
                    case Keys.F: // Find
                        Find();
                        break;
                    case Keys.R: // Replace
                        GetActiveTextControl().Replace();
                        break;
                    case Keys.A:
                        GetActiveTextControl().SelectAll();
                        break;
                    case Keys.Z:
                        Undo();
                        break;
                    // Handled is set after the form's own clipboard commands run, so the control
                    // does not also carry out its built-in paste, copy or cut for the same key
                    // press.
                    case Keys.V:
                        Paste();
                        e.Handled = true;
                        break;
                    case Keys.C:
                        Copy();
                        e.Handled = true;
                        break;
                    case Keys.X:
                        Cut();
                        e.Handled = true;
                        break;
                    case Keys.S:
                        FileSave();
                        break;
                    case Keys.Y:
                        Redo();
                        break;
                    case Keys.Q:
                        CopyTextToDiagram();
                        break;
                    case Keys.B:
                        if (!FieldProtected)
                        {
                            // Toggles only a definite value. When InputFormat.Bold is null, as for
                            // a mixed selection, it stays null and nothing changes. The same
                            // pattern is used for italic and underline below.
                            GetActiveTextControl().InputFormat.Bold = (GetActiveTextControl().InputFormat.Bold == null) ?
                                (bool?)null : !(bool)GetActiveTextControl().InputFormat.Bold;
                        }
                        break;
                    case Keys.I:
                        e.SuppressKeyPress = true;
                        if (!FieldProtected)
                        {
                            GetActiveTextControl().InputFormat.Italic = (GetActiveTextControl().InputFormat.Italic == null) ?
                                (bool?)null : !(bool)GetActiveTextControl().InputFormat.Italic;
                        }
                        break;
                    case Keys.U:
                        if (!FieldProtected)
                        {
                            GetActiveTextControl().InputFormat.Underline = (GetActiveTextControl().InputFormat.Underline == null) ?
                                (bool?)null : !(bool)GetActiveTextControl().InputFormat.Underline;
                        }
                        break;
                    case Keys.D:
                        OpenPF();
                        break;
                    case Keys.L:
                        // Ctrl+Shift+L sets a bullet list, while Ctrl+L toggles left alignment.
                        if (e.Shift)
                        {
                            SetBullet();
                        }
                        else
                        {
                            // LeftAligned is null if the selection mixes alignments; that counts as not left aligned.
                            AlignTextLeft(!(this.GetActiveTextControl().InputFormat.LeftAligned ?? false));
                        }
                        break;
                    // Only Ctrl+Shift+T does anything. Plain Ctrl+T falls through to the break
                    // without being suppressed.
                    case Keys.T:
                        if (e.Shift)
                        {
                            SetStructuredList();
                        }
                        break;
                    case Keys.E:
                        // Centered is inverted when set. If it is null (mixed alignments), the text is centred.
                        AlignTextCenter(
                            (this.GetActiveTextControl().InputFormat.Centered == null ?
                            true : !(bool)this.GetActiveTextControl().InputFormat.Centered));
                        break;
                    case Keys.M:
                        // Ctrl+M indents and Ctrl+Shift+M outdents by the same step, with the key
                        // press suppressed.
                        e.SuppressKeyPress = true;
                        if (e.Shift)
                        {
                            this.FormatOutdent(216);
                        }
                        else
                        {
                            this.FormatIndent(216);
                        }
                        break;
                    default:
                        e.SuppressKeyPress = true; // Intercetping the keyMapper
                        break;
                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // The type of the text field at the caret decides what Delete removes. A
                    // diagram field is deleted through DeleteDiagram. A topic is removed from the
                    // navigator only when its owner is iwb. Other types leave the key to the
                    // control.
                    string iQtype = this.GetTextFieldType();
                    switch (iQtype)
                    {
                        case diagramAttrValue: DeleteDiagram(false); break;
                        case topicAttrValue:
                            if (this.isqf.GetTextFieldOwner() == iwb)
                            {
                                this.nav.RemoveTopic();
                            }
                            break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Needs a non-empty selection and a visible PF window. It sends the selected text as a new
        /// function to the last active diagram, marks the text yellow on success and shows that
        /// diagram. Each failure shows its own information message. With no selection nothing
        /// happens.
        /// </summary>
        void CopyTextToDiagram()
        {
            if (this.GetActiveTextControl().Selection.Length > 0)
            {
                if (this.launcher.IsPfVisible())
                {
                    string id = this.launcher.GetLastActiveId();
                    if (this.launcher.CreateFunction(id, this.GetActiveTextControl().Selection.Text))
                    {
                        this.GetActiveTextControl().Selection.TextBackColor = Color.Yellow;
                        this.launcher.Show(id);
                    }
                    else
                    {
                        TopMostMessageBox.Show(Resources.msgSelectCTRLQDgr1,
                              this.idProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    TopMostMessageBox.Show(Resources.msgSelectCTRLQDgr2,
                              this.idProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        ///  KeyboardControl for data entry. Also confirm Insert Mode and selected text!
        ///  Enter = Enter Key
        /// </summary>
        /// <param name="dataKey"></param>
        /// <returns></returns>
        private bool EnableDataEntryKeys(KeyEventArgs dataKey)
        {
            // Returns false for navigation keys, Enter and Delete, so these are the only keys that
            // still pass in front of a read-only field. Everything else returns true and is
            // suppressed.
            bool blAnswer = true;
            switch (dataKey.KeyCode)
            {
                case Keys.Enter:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                    blAnswer = false;
                    break;
            }
            return blAnswer;
        }

        /// <summary>
        /// Applies the same key set and results as EnableDataEntryKeys, but takes a bare Keys value
        /// instead of the event.
        /// </summary>
        private bool DisableKey2(Keys dataKey)
        {
            bool blAnswer = true;
            switch (dataKey)
            {
                case Keys.Enter:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                    blAnswer = false;
                    break;
            }
            return blAnswer;
        }

        /// <summary>
        /// When the caret sits at SuppressKeyLeft, or a newline is selected that may not be cut or
        /// deleted, all keys are suppressed except navigation keys. Otherwise keys pass, the
        /// clipboard shortcuts run the form's own commands, and Delete is blocked when the caret is
        /// at SuppressKeyRight.
        /// </summary>
        private void SupressKey(KeyEventArgs e)
        {
            if (
                (this.GetActiveTextControl().InputPosition.TextPosition == SuppressKeyLeft) ||
                ((SelectNewLine() && EnableCutDel() == false))
               )
            {
                e.SuppressKeyPress = true;
                switch (e.KeyCode)
                {
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        e.SuppressKeyPress = false;
                        break;
                }
            }
            else
            {
                e.SuppressKeyPress = false;
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.V: // Paste
                            Paste();
                            e.Handled = true;
                            break;
                        case Keys.C: // Copy
                            Copy();
                            e.Handled = true;
                            break;
                        case Keys.X: // Cut
                            Cut();
                            e.Handled = true;
                            break;
                        // Ctrl+W is matched so it does nothing here, and it is not suppressed.
                        case Keys.W:
                            break;
                    }
                }
                if (this.GetActiveTextControl().InputPosition.TextPosition == SuppressKeyRight)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the picture viewer for the double-clicked image, passing its ID and its position
        /// in the text.
        /// </summary>
        void textControl1_ImageDoubleClicked(object sender, ImageEventArgs e)
        {
            OpenPictureViewer(
                e.Image.ID, e.Image.TextPosition);
        }

        /// <summary>
        /// Scales images created while a project is loaded, using the same factor on both axes, and
        /// reapplies the indent captured by the last drag. Both InsertImage overloads unhook this
        /// handler while loading, so their images are not scaled twice.
        /// </summary>
        void textControl1_ImageCreated(object sender, ImageEventArgs e)
        {
            TXTextControl.Image currImg = e.Image;
            if (!this.projectLoaded)
            {
                return;
            }
            currImg.HorizontalScaling = ResizeImage(e.Image);
            currImg.VerticalScaling = currImg.HorizontalScaling;
            if (this.dropCurrentLeftIndent > 0)
            {
                this.GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = this.dropCurrentLeftIndent;
            }
            // A file name given as a URI is turned into a plain path with escapes such as %20
            // decoded, and the image is set to sit inline as a character.
            if (IsURI(e.Image.FileName))
            {
                Uri uri = new Uri(e.Image.FileName);
                e.Image.FileName = Uri.UnescapeDataString(uri.AbsolutePath);
                e.Image.InsertionMode = ImageInsertionMode.AsCharacter;
            }
            else
            {
                if (projectLoaded)
                {
                    this.GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = this.GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                }
            }
        }

        #endregion TextControl1 Event handlers

        #region Open Styles Form
        /// <summary>
        /// Open the Styles Form.
        /// </summary>
        private void OpenStylesForm()
        {
            // Needs selected text. With no text field at the caret the topic form opens to create
            // a topic. A field owned by iwb opens it to update. Any other field does nothing.
            if (GetActiveTextControl().Selection.Length > 0)
            {
                if (this.GetActiveTextControl().TextFields.GetItem() == null)
                {
                    OpenCustomTopicForm("create");
                }
                else
                {
                    if (this.isqf.GetTextFieldOwner() == iwb)
                    {
                        OpenCustomTopicForm("update");
                    }
                }
            }
        }

        /// <summary>
        /// A dirty form means a topic was created or changed. With no selection the following
        /// paragraph mark gets default formatting and the navigator records the new topic. A
        /// non-empty selection is collapsed to its end for UpdateFontCRLF and then restored.
        /// Example: Start 20 and Length 5 reset the character at 25.
        /// </summary>
        void fTopic_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((frmCreateTopic)sender).IsDirty)
            {

                if (GetActiveTextControl().Selection.Length == 0)
                {
                    UpdateFontCRLF();
                    this.NewLinePos(true);
                    nav.CreateTopic();
                }
                else
                {
                    int pos = GetActiveTextControl().Selection.Start;
                    int length = GetActiveTextControl().Selection.Length;
                    GetActiveTextControl().Selection.Length = 0;
                    GetActiveTextControl().Selection.Start = GetActiveTextControl().Selection.Start + length;
                    UpdateFontCRLF();
                    GetActiveTextControl().Selection.Start = pos;
                    GetActiveTextControl().Selection.Length = length;
                }
            }
            else
            {
                // A form that was not changed only re-enables the toolbar. After a remove, a
                // visible navigator reloads its heading tree.
                EnableToolbarButtons();
                if (((frmCreateTopic)sender).Mode == "remove")
                {
                    if (this.nav.Visible)
                    {
                        this.nav.RefreshHeadingTree();
                        this.nav.ShowNavigator(this.nav.HeadingsXML, this);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the single character after the caret. If the control reports it as "\r\n",
        /// meaning a paragraph break, it gets plain Segoe UI formatting with bold, italic and
        /// underline off. HideSelection is true while this runs, so the one-character selection
        /// never shows, and the old value is restored on both the normal path and the error path.
        /// </summary>
        void UpdateFontCRLF()
        {
            // do not update the paragraph after a topic
            bool tempHideSelection = this.GetActiveTextControl().HideSelection;
            try
            {
                this.GetActiveTextControl().HideSelection = true;
                this.GetActiveTextControl().Selection.Length = 1;
                if(this.GetActiveTextControl().Selection.Text == "\r\n")
                {
                    this.GetActiveTextControl().Selection.FontName = "Segoe UI";
                    this.GetActiveTextControl().Selection.FontSize = 220;
                    this.GetActiveTextControl().Selection.ForeColor = Color.Black;
                    this.GetActiveTextControl().Selection.Italic = false;
                    this.GetActiveTextControl().Selection.Underline = FontUnderlineStyle.None;
                    this.GetActiveTextControl().Selection.Bold = false;
                }
                this.GetActiveTextControl().Selection.Length = 0;
            }
            catch (Exception)
            {
                this.GetActiveTextControl().HideSelection = tempHideSelection;
            }
            this.GetActiveTextControl().HideSelection = tempHideSelection;
        }

        void OpenCustomTopicForm(string mode)
        {
            // The form gets the trimmed selected text, the active control, the heading RTF
            // template and the mode. It is shown modally, so fTopic_FormClosed runs before the
            // using block disposes it.
            using (frmCreateTopic fTopic = new frmCreateTopic
                (GetActiveTextControl().Selection.Text.Trim(), GetActiveTextControl(),
                      this.rtfTemplates["heading"], mode))
            {
                fTopic.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
                fTopic.FormClosed += new FormClosedEventHandler(fTopic_FormClosed);
                fTopic.TopMost = true;
                fTopic.BringToFront();
                fTopic.ShowDialog();
            }
        }

        private void topicStylesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenStylesForm();
        }
        #endregion Open Styles Form

        #region Image Upload //////////////////////////////////////
        /// <summary>
        /// Matches the extension without regard to case: .BMP gives 1, .JPG and .JPEG give 5, .GIF
        /// gives 6, and any other extension also gives 5. Example: "photo.png" gives 5.
        /// </summary>
        private int GetFilterIndex(string extension)
        {
            int filterIndex = 0;
            switch (extension.ToUpper())
            {
                case ".BMP":
                    filterIndex = 1;
                    break;
                case ".JPG":
                case ".JPEG":
                    filterIndex = 5;
                    break;
                case ".GIF":
                    filterIndex = 6;
                    break;
                default:
                    filterIndex = 5;
                    break;
            }
            return filterIndex;
        }

        private void ImageDilog()
        {
            // Only an existing file can be chosen. A successful insert marks the document dirty,
            // passing whether undo is possible, and a failure shows an error. Cancelling the
            // dialog does nothing.
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = this.imageFilter;
                fileDialog.Title = "Please select an image to be inserted";
                fileDialog.CheckFileExists = true;
                if (fileDialog.ShowDialog().Equals(DialogResult.OK))
                {
                    TXTextControl.Image i = new TXTextControl.Image(fileDialog.FileName,
                        GetFilterIndex(Path.GetExtension(fileDialog.FileName)));
                    i.ExportFilterIndex = 4;

                    if (this.InsertImage(i))
                    {
                        fileHandler1.setDocumentDirty(true, this.GetActiveTextControl().CanUndo);
                    }
                    else
                    {
                        TopMostMessageBox.Show(Resources.msgErrInsrtImg,
                            idProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sets textControl1's page unit to inches, and the setting stays after the call. Width is
        /// page width minus both margins and twice the left indent. Example: 8.5 − (1 + 1) = 6.5,
        /// and an indent of 720 twips subtracts 720 × 2 / 1440 = 1.0, leaving 5.5.
        /// </summary>
        private double GetActualPageWidth()
        {
            this.textControl1.PageUnit = MeasuringUnit.Inch;
            double width = this.textControl1.PageSize.Width -
                    (this.textControl1.PageMargins.Left + this.textControl1.PageMargins.Right);
            // The indent is in twips (1/1440 inch).
            return width - (this.textControl1.Selection.ParagraphFormat.LeftIndent * 2 / 1440.0);
        }

        /// <summary>
        /// Works like the width helper: page height minus top and bottom margins minus twice the
        /// paragraph's top distance, with twips turned into inches by dividing by 1440.
        /// </summary>
        private double GetActualPageHeight()
        {
            this.textControl1.PageUnit = MeasuringUnit.Inch;
            double height = this.textControl1.PageSize.Height -
                    (this.textControl1.PageMargins.Top + this.textControl1.PageMargins.Bottom);
            return height - (this.textControl1.Selection.ParagraphFormat.TopDistance * 2 / 1440.0);
        }

        /// <summary>
        /// Inserts an image to an TXTextControl
        /// </summary>
        /// <param name="image"></param>
        private bool InsertImage(TXTextControl.Image image)
        {
            // The image is first placed alone in the emptied textControl2, which gets the target
            // paragraph's indent, and it is scaled there. The result is saved as Word bytes and
            // those bytes are loaded into the active control's selection. Returns false if any
            // step throws, and no image is inserted in that case.
            byte[] imageBytes;
            bool blAnswer;
            try
            {
                int imgSize = 100;
                int currLeftIndentSize = this.GetActiveTextControl().Selection.ParagraphFormat.LeftIndent;
                this.SplitText(2, -1);
                this.textControl2.Images.Clear();
                this.textControl2.Text = string.Empty;
                this.textControl2.Selection.ParagraphFormat.LeftIndent = currLeftIndentSize;
                this.textControl2.Images.Add(image, TXTextControl.HorizontalAlignment.Left, -1,
                    ImageInsertionMode.AsCharacter | ImageInsertionMode.MoveWithText);
                imgSize = ResizeImage(image);
                foreach (TXTextControl.Image tmpImg in this.textControl2.Images)
                {
                    tmpImg.HorizontalScaling = imgSize;
                    tmpImg.VerticalScaling = tmpImg.HorizontalScaling;
                }
                this.textControl2.Save(out imageBytes, BinaryStreamType.MSWord);

                // The ImageCreated handler is removed while loading so it does not rescale the
                // image that was already scaled. It is added back after Refresh.
                this.GetActiveTextControl().ImageCreated -= new ImageEventHandler(textControl1_ImageCreated);
                this.GetActiveTextControl().Selection.Load(imageBytes, BinaryStreamType.MSWord);
                // Only the image enumerated last in the active control is checked, and its scaling
                // is set again to imgSize if loading changed it.
                int tmpCnt = 0;
                foreach (TXTextControl.Image tmpImg in this.GetActiveTextControl().Images)
                {
                    tmpCnt++;
                    if (tmpCnt == this.GetActiveTextControl().Images.Count)
                    {
                        if (tmpImg.VerticalScaling != imgSize)
                        {
                            tmpImg.VerticalScaling = imgSize;

                        }
                        if (tmpImg.HorizontalScaling != imgSize)
                        {
                            tmpImg.HorizontalScaling = imgSize;
                        }
                    }
                }
                this.GetActiveTextControl().Refresh();
                this.GetActiveTextControl().ImageCreated += new ImageEventHandler(textControl1_ImageCreated);
                blAnswer = true;
            }
            catch (Exception)
            {
                blAnswer = false;
                // do not create the image!                
            }
            return blAnswer;
        }

        /// <summary>
        /// Works like the single-argument overload against an explicit target, scaling with
        /// ResizeImage for that target. ImageCreated is unhooked and rehooked only when the
        /// target's name is textControl1, compared without regard to case.
        /// </summary>
        private bool InsertImage(TXTextControl.Image image, TextControl target)
        {
            byte[] imageBytes;
            bool blAnswer;
            try
            {
                int imgSize = 100;
                int currLeftIndentSize = target.Selection.ParagraphFormat.LeftIndent;
                this.SplitText(2, -1);
                this.textControl2.Images.Clear();
                this.textControl2.Text = string.Empty;
                this.textControl2.Selection.ParagraphFormat.LeftIndent = currLeftIndentSize;
                this.textControl2.Images.Add(image, TXTextControl.HorizontalAlignment.Left,
                       -1, ImageInsertionMode.AsCharacter | ImageInsertionMode.MoveWithText);
                imgSize = ResizeImage(image, target);
                foreach (TXTextControl.Image tmpImg in this.textControl2.Images)
                {
                    tmpImg.HorizontalScaling = imgSize;
                    tmpImg.VerticalScaling = tmpImg.HorizontalScaling;
                }
                this.textControl2.Save(out imageBytes, BinaryStreamType.MSWord);
                if (target.Name.ToUpper() == "TEXTCONTROL1")
                {
                    target.ImageCreated -= new ImageEventHandler(textControl1_ImageCreated);
                }
                target.Selection.Load(imageBytes, BinaryStreamType.MSWord);
                int tmpCnt = 0;
                foreach (TXTextControl.Image tmpImg in target.Images)
                {
                    tmpCnt++;
                    if (tmpCnt == target.Images.Count)
                    {
                        if (tmpImg.VerticalScaling != imgSize)
                        {
                            tmpImg.VerticalScaling = imgSize;

                        }
                        if (tmpImg.HorizontalScaling != imgSize)
                        {
                            tmpImg.HorizontalScaling = imgSize;
                        }
                    }
                }
                target.Refresh();
                if (target.Name.ToUpper() == "TEXTCONTROL1")
                {
                    target.ImageCreated += new ImageEventHandler(textControl1_ImageCreated);
                }
                blAnswer = true;
            }
            catch (Exception)
            {
                blAnswer = false;
                // do not create the image!                
            }
            return blAnswer;
        }

        #endregion Image Upload //////////////////////////////////////

        #region Page Break and Page Blank management
        /// <summary>
        /// Inserts an page break in TXTextControl.
        /// </summary>
        private void InsertPageBreak()
        {
            // Twips per pixel come from the screen DPI. For example, if twipsPerInch is 1440, then
            // 96 DPI gives 15. Character 12, a form feed, inserts the page break. The view then
            // scrolls to the caret's Y position minus the top page margin multiplied by
            // twipsPerPixel.
            Graphics g = this.GetActiveTextControl().CreateGraphics();
            int twipsPerPixel = (int)(twipsPerInch / g.DpiX);
            g.Dispose();
            this.GetActiveTextControl().Selection.Text = ((char)12).ToString();
            this.GetActiveTextControl().ScrollLocation = new Point(this.GetActiveTextControl().ScrollLocation.X,
                (int)(this.GetActiveTextControl().InputPosition.Location.Y -
                (this.GetActiveTextControl().Selection.SectionFormat.PageMargins.Top * twipsPerPixel)));
        }
        /// <summary>
        /// Inserts an page blank in TXTextControl.
        /// </summary>
        private void InsertPageBlank()
        {
            // At the very end of the text one form feed is enough to start a new page. Anywhere
            // else two are inserted, which leaves an empty page between the text before and after.
            // The view scrolls to the caret location minus twipsPerInch on the Y axis.
            if (this.GetActiveTextControl().InputPosition.TextPosition == this.GetActiveTextControl().TextChars.Count)
            {
                this.GetActiveTextControl().Selection.Text = ((char)12).ToString();
            }
            else
            {
                this.GetActiveTextControl().Selection.Text = ((char)12).ToString() + ((char)12).ToString();
            }
            this.GetActiveTextControl().ScrollLocation = new Point(this.GetActiveTextControl().InputPosition.Location.X,
                this.GetActiveTextControl().InputPosition.Location.Y - twipsPerInch);
        }
        #endregion Page Break and Page Blank management

        #region Tools Menu Option Buttons
        private void mnuHelp_AboutTXTextControlWordsExpress_Click(object sender, EventArgs e)
        {
            About();
        }
        #endregion Tools Menu Option Buttons

        #region RichText Handling //////////////////////////////////////
        #region File New / Template Loader ///////////////////////////////
        /// <summary>
        /// Clears ignored spelling words and, if the document is dirty, asks whether to save.
        /// Cancel stops here. Yes drops the viewer and saves the idea list and PF collection, then
        /// stops if the document still has no file name. No continues without saving. In every case
        /// that continues, a new document is created from currentTemplate.
        /// </summary>
        public void FileNew()
        {
            this.rapidSpellDialog1.ResetIgnoredWords();
            if (this.fileHandler1.DocumentDirty)
            {
                switch (TopMostMessageBox.Show("Save changes to " +
                   this.fileHandler1.DocumentTitle + "?", "Question",
                   MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        this.viewer = null;
                        this.fileHandler1.FileSave(this.ideas.GetIdeaList(), this.launcher.GetPfCollection());
                        if (this.fileHandler1.DocumentFileName == "")
                        {
                            return;
                        }
                        break;
                    case DialogResult.No:
                        break;
                }
            }
            this.fileHandler1.FileNew(this.currentTemplate);
        }
        #endregion File New / Template Loader ///////////////////////////
        #endregion RichText Handling //////////////////////////////////////
    }
}
