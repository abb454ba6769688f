/*
 * Handles the main window's ribbon: zoom buttons, the Table Tools tab, table editing commands, the
 * quick access toolbar, ribbon minimizing and colour themes, plus the check of the launch argument
 * at startup. The Table Tools tab is shown only while Tables.GetItem finds a table at the input
 * position of the active text control, and most table handlers act on that same table. Each
 * alignment button sets two things: a vertical alignment on the cell and a horizontal alignment on
 * the selected paragraphs. Each quick access button is paired with a check box through
 * quickMenuBinding, which must be built before the methods that set images, load, save or check
 * the quick menu state, since all of them walk that map. LauncherCodeInit fills arg, argSeed and
 * m_LoadFileOnCreate, and LauncherCodeValidation reads them, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.Xml;
using TXTextControl;
using Id.Core.LicenseCrypt;
using Id.Core.Navigator;
using Id.Core.Thumb;
using Id.Core.UpdateManager;
using Id.Core.IdObjects;
using Id.Core.HelpContext;
using Id.Core.HyperLinkTextField;
using Id.Core.IdeaTextField;
using Id.Core.FileHandler;
using Id.Core.IsqTextField;
using Id.Core.DirectionTextField;
using Id.Core.DiagramTextField;
using Id.TRIZ.OpenAIChat;
using Id.Core.BaseTextField;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.HtmlEventHandler;
using Id.Core.LiteBrowser;
using Id.Core.ImageViewer;
using Id.Core.ColorPicker;
using Id.TRIZ.Matrix40;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.IspProject;
using Id.TRIZ.Ideas;


namespace Id.TRIZ.Shell
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, IMessageFilter
    {
        // EVENTS ---------------------------------
        private void zoomShape_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left mouse button acts. The sender button's Tag picks the step: "-" zooms
            // out by one tick, "+" zooms in by one tick, and any other tag resets the zoom to 100.
            if (e.Button != MouseButtons.Left) return;
            Button b = sender as Button;
            switch (b.Tag.ToString())
            {
                case "-":
                    // Clamps instead of stepping out of range. With Value 20, TickFrequency 25 and
                    // Minimum 10, 20 - 25 = -5 is below 10, so Value becomes 10. Otherwise the new
                    // value comes from GetNumber with the negative step.
                    if (trackBar1.Value - trackBar1.TickFrequency < trackBar1.Minimum)
                        trackBar1.Value = trackBar1.Minimum;
                    else
                        trackBar1.Value = GetNumber(trackBar1.Value, -trackBar1.TickFrequency);
                    break;
                case "+":
                    // Clamps the same way at the top. With Value 480, TickFrequency 25 and Maximum
                    // 500, 480 + 25 = 505 is above 500, so Value becomes 500.
                    if (trackBar1.Value + trackBar1.TickFrequency > trackBar1.Maximum)
                        trackBar1.Value = trackBar1.Maximum;
                    else
                        trackBar1.Value = GetNumber(trackBar1.Value, trackBar1.TickFrequency);
                    break;
                default:
                    // Any Tag other than "-" or "+" lands here, including the button meant to
                    // reset the zoom.
                    trackBar1.Value = 100;
                    break;
            }

            // After every zoom click both scroll bars are switched on. This targets textControl1
            // directly, not GetActiveTextControl.
            textControl1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        }

        // TABLE TOOLS RIBBON CODE ------------------------

        /// <summary>
        /// Use this like a page dispatch procedure
        /// </summary>
        private void UpdateContextualTableTabGroup()
        {
            // Tables.GetItem returns the table at the input position, or null when the caret is
            // outside any table. Everything the tab shows depends on this one lookup.
            TXTextControl.Table tbl = GetActiveTextControl().Tables.GetItem();

            if (tbl != null)
            {
                // SHOW TABLE TOOLS TAB AND PROVIDE APPROPRIATE STATUS 
                ribTableTools.Visible = true;
                // Button states are refreshed only while a table exists, because they are read
                // from that table.
                UpdateTableLayoutTab(tbl);
            }
            else // No table found
            {
                // Can we close the tab?
                if (ribTableTools.Visible)
                    ribTableTools.Visible = false;
                // If the user was on the Table Tools tab when the caret left the table, the ribbon
                // switches to HOME so it does not stay on a tab that is now hidden.
                if (ribbon1.ActiveTab.Value == "CONTEXT_TABLE_TOOLS")
                    ActivateRibbonTab("HOME");
            }
        }

        /// <summary>
        /// Makes the tab whose Value equals key the active tab. It then always un-minimizes and
        /// refreshes the ribbon, even when no tab matches the key.
        /// </summary>
        private void ActivateRibbonTab(string key)
        {
            try
            {
                // Any exception while walking the tabs is swallowed, so the un-minimize and
                // refresh below still run.
                foreach (RibbonTab ribbonTab in ribbon1.Tabs)
                {
                    if (ribbonTab.Value.ToString() == key)
                    {
                        // The loop breaks only after switching tabs. If the matching tab is
                        // already active, the loop goes on through the remaining tabs without
                        // changing anything.
                        if (ribbon1.ActiveTab != ribbonTab)
                        {
                            ribbon1.ActiveTab = ribbonTab;
                            break;
                        }
                    }
                    else { /* next ribbonTab */ }
                }
            }
            catch (System.Exception)
            { }

            // Activating a tab always expands a ribbon that MinimizeRibbon had collapsed.
            ribbon1.Minimized = false;
            ribbon1.Refresh();
            
        }

        /// <summary>
        /// Refreshes the Table Tools controls for the table at the caret: the grid line toggle,
        /// merge and split, and row and column insertion.
        /// </summary>
        private void UpdateTableLayoutTab(TXTextControl.Table tbl)
        {
            TXTextControl.TableCell cell = tbl.Cells.GetItem();
            UpdateToglButtons();
            EnableSplitAndMergeBtns(tbl);
            EnableInsertBtns(tbl);
        }

        private void UpdateToglButtons()
        {
            // Reads the grid line state back from the control, so the toggle matches whichever
            // text control is currently active.
            ribBtnViewGridLines.Checked = GetActiveTextControl().Tables.GridLines;
        }

        /// <summary>
        /// Merge and split follow CanMergeCells and CanSplitCells. Each Enabled is written only
        /// when it differs from what the table reports, so repeated calls with unchanged state
        /// assign nothing.
        /// </summary>
        private void EnableSplitAndMergeBtns(TXTextControl.Table tbl)
        {
            if (tbl == null) return;
            if (ribBtmMergeCells.Enabled != tbl.CanMergeCells)
                ribBtmMergeCells.Enabled = tbl.CanMergeCells;

            if (ribBtnSplitCells.Enabled != tbl.CanSplitCells)
                ribBtnSplitCells.Enabled = tbl.CanSplitCells;

        }



        /// <summary>
        /// Enables or disables the twelve cell alignment buttons together, in three rows (top,
        /// middle, bottom) of four (left, center, right, justified).
        /// </summary>
        private void EnableTblCellAlignBtns(bool bCellExists)
        {
            //top group
            if (ribBtnAlignTopLeft.Enabled != bCellExists)
                ribBtnAlignTopLeft.Enabled = bCellExists;
            if (ribBtnAlignTopCenter.Enabled != bCellExists)
                ribBtnAlignTopCenter.Enabled = bCellExists;
            if (ribBtnAlignTopRight.Enabled != bCellExists)
                ribBtnAlignTopRight.Enabled = bCellExists;
            if (ribBtnAlignTopJustified.Enabled = bCellExists)
                ribBtnAlignTopJustified.Enabled = bCellExists;
           
            //middle group
            if (ribBtnAlignMiddleLeft.Enabled != bCellExists)
                ribBtnAlignMiddleLeft.Enabled = bCellExists;
            if (ribBtnAlignMiddleCenter.Enabled != bCellExists)
                ribBtnAlignMiddleCenter.Enabled = bCellExists;
            if (ribBtnAlignMiddleRight.Enabled != bCellExists)
                ribBtnAlignMiddleRight.Enabled = bCellExists;
            if (ribBtnAlignMiddleJustified.Enabled = bCellExists)
                ribBtnAlignMiddleJustified.Enabled = bCellExists;
            
            //bottom group
            if (ribBtnAlignBottomLeft.Enabled != bCellExists)
                ribBtnAlignBottomLeft.Enabled = bCellExists;
            if (ribBtnAlignBottomCenter.Enabled != bCellExists)
                ribBtnAlignBottomCenter.Enabled = bCellExists;
            if (ribBtnAlignBottomRight.Enabled != bCellExists)
                ribBtnAlignBottomRight.Enabled = bCellExists;
            if (ribBtnAlignBottomJustified.Enabled != bCellExists)
                ribBtnAlignBottomJustified.Enabled = bCellExists;

        }

        /// <summary>
        /// Maps the cell's vertical alignment and the selection's horizontal alignment onto one of
        /// twelve TblCellAlignButton values. A null cell does nothing. A vertical alignment other
        /// than InlineTop, InlineMiddle or InlineBottom, or a horizontal alignment other than the
        /// four handled, picks no button.
        /// </summary>
        private void CheckTblCellAlignBtns(TableCell cell)
        {
            if (cell != null)
            {
                try
                {
                    switch (cell.CellFormat.VerticalAlignment)
                    {
                        case TXTextControl.VerticalAlignment.InlineTop:
                            // The horizontal part comes from the paragraph format of the current
                            // selection, not from the cell, matching where TblCellAlignBtnPressed
                            // writes it.
                            switch (GetActiveTextControl().Selection.ParagraphFormat.Alignment)
                            {
                                case TXTextControl.HorizontalAlignment.Left:
                                    SelectTblCellAlignButton(TblCellAlignButton.TopLeft);
                                    break;
                                case TXTextControl.HorizontalAlignment.Center:
                                    SelectTblCellAlignButton(TblCellAlignButton.TopCenter);
                                    break;
                                case TXTextControl.HorizontalAlignment.Right:
                                    SelectTblCellAlignButton(TblCellAlignButton.TopRight);
                                    break;
                                case TXTextControl.HorizontalAlignment.Justify:
                                    SelectTblCellAlignButton(TblCellAlignButton.TopJust);
                                    break;
                            }
                            break;
                        case TXTextControl.VerticalAlignment.InlineMiddle:
                            switch (GetActiveTextControl().Selection.ParagraphFormat.Alignment)
                            {
                                case TXTextControl.HorizontalAlignment.Left:
                                    SelectTblCellAlignButton(TblCellAlignButton.MidLeft);
                                    break;
                                case TXTextControl.HorizontalAlignment.Center:
                                    SelectTblCellAlignButton(TblCellAlignButton.MidCenter);
                                    break;
                                case TXTextControl.HorizontalAlignment.Right:
                                    SelectTblCellAlignButton(TblCellAlignButton.MidRight);
                                    break;
                                case TXTextControl.HorizontalAlignment.Justify:
                                    SelectTblCellAlignButton(TblCellAlignButton.MidJust);
                                    break;
                            }
                            break;
                        case TXTextControl.VerticalAlignment.InlineBottom:
                            switch (GetActiveTextControl().Selection.ParagraphFormat.Alignment)
                            {
                                case TXTextControl.HorizontalAlignment.Left:
                                    SelectTblCellAlignButton(TblCellAlignButton.BotLeft);
                                    break;
                                case TXTextControl.HorizontalAlignment.Center:
                                    SelectTblCellAlignButton(TblCellAlignButton.BotCenter);
                                    break;
                                case TXTextControl.HorizontalAlignment.Right:
                                    SelectTblCellAlignButton(TblCellAlignButton.BotRight);
                                    break;
                                case TXTextControl.HorizontalAlignment.Justify:
                                    SelectTblCellAlignButton(TblCellAlignButton.BotJust);
                                    break;
                            }
                            break;
                    }
                }
                catch (System.Exception err)
                {
                    // Any failure while reading the formats is shown in a topmost message box
                    // titled with idProductName, instead of propagating.
                    TopMostMessageBox.Show(err.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void SelectTblCellAlignButton(TblCellAlignButton btn)
        {
        }

        /// <summary>
        /// Clears the checked state of all twelve alignment buttons. TblCellAlignBtnPressed calls
        /// this first, so no stale check survives a click.
        /// </summary>
        private void UntogleToggleButtons()
        {
            // TOP
            ribBtnAlignTopLeft.Checked = false;
            ribBtnAlignTopCenter.Checked = false;
            ribBtnAlignTopRight.Checked = false;
            ribBtnAlignTopJustified.Checked = false;
            // MIDDLE
            ribBtnAlignMiddleLeft.Checked = false;
            ribBtnAlignMiddleCenter.Checked = false;
            ribBtnAlignMiddleRight.Checked = false;
            ribBtnAlignMiddleJustified.Checked = false;
            // BOTTOM
            ribBtnAlignBottomLeft.Checked = false;
            ribBtnAlignBottomCenter.Checked = false;
            ribBtnAlignBottomRight.Checked = false;
            ribBtnAlignBottomJustified.Checked = false;
        }

        /// <summary>
        /// The insert buttons come in pairs that share one flag. Only the Above and Left buttons
        /// are compared, and when they differ both buttons of the pair are set from Rows.CanAdd or
        /// Columns.CanAdd.
        /// </summary>
        private void EnableInsertBtns(TXTextControl.Table tbl)
        {
            if (tbl == null) return;
            if (ribBtnRowInsertAbove.Enabled != tbl.Rows.CanAdd)
                ribBtnRowBelow.Enabled = ribBtnRowInsertAbove.Enabled = tbl.Rows.CanAdd;
            if (ribBtnColInsertLeft.Enabled != tbl.Columns.CanAdd)
                ribBtnColInsertRight.Enabled = ribBtnColInsertLeft.Enabled = tbl.Columns.CanAdd;
        }

        /// <summary>
        /// Applies one two-part alignment. The vertical part goes on the cell's CellFormat and the
        /// horizontal part on the paragraph format of the selection. For example, MidRight gives
        /// InlineMiddle and Right. Nothing is applied when the caret has no table or no cell.
        /// </summary>
        private void TblCellAlignBtnPressed(TblCellAlignButton btn)
        {
            // The checks are cleared even when the method returns early below.
            UntogleToggleButtons();
            TXTextControl.Table tbl = GetActiveTextControl().Tables.GetItem();
            if (tbl == null)
                return;

            TXTextControl.TableCell cell = tbl.Cells.GetItem();
            if (cell == null)
                return;

            // For a non-empty cell, the cell's text is selected so the horizontal alignment covers
            // every paragraph in the cell, not just the one at the caret. An empty cell leaves the
            // caret where it is.
            if (cell.Length > 0)
                GetActiveTextControl().Select(cell.Start - 1, cell.Length);

            // The paragraph format is read after the selection is made, so it refers to the whole
            // selected cell text.
            ParagraphFormat pFormat = GetActiveTextControl().Selection.ParagraphFormat;
            switch (btn)
            {
                case TblCellAlignButton.TopLeft:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineTop;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                    break;
                case TblCellAlignButton.TopCenter:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineTop;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    break;
                case TblCellAlignButton.TopRight:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineTop;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
                    break;
                case TblCellAlignButton.TopJust:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineTop;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
                    break;

                case TblCellAlignButton.MidLeft:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineMiddle;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                    break;
                case TblCellAlignButton.MidCenter:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineMiddle;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    break;
                case TblCellAlignButton.MidRight:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineMiddle;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
                    break;
                case TblCellAlignButton.MidJust:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineMiddle;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
                    break;

                case TblCellAlignButton.BotLeft:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineBottom;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                    break;
                case TblCellAlignButton.BotCenter:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineBottom;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    break;
                case TblCellAlignButton.BotRight:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineBottom;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
                    break;
                case TblCellAlignButton.BotJust:
                    cell.CellFormat.VerticalAlignment = TXTextControl.VerticalAlignment.InlineBottom;
                    pFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
                    break;
            }
            // Collapses the selection to length zero at the same start position, so the cell text
            // does not stay highlighted after the alignment is applied.
            if (cell.Length > 0)
                GetActiveTextControl().Select(cell.Start - 1, 0);
        }

        /// <summary>
        /// This handler and the eleven that follow each pass a fixed TblCellAlignButton value to
        /// TblCellAlignBtnPressed, one per ribbon button.
        /// </summary>
        private void ribBtnAlignMiddleLeft_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.MidLeft);
        }

        private void ribBtnAlignMiddleCenter_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.MidCenter);
        }

        private void ribBtnAlignMiddleRight_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.MidRight);
        }

        private void ribBtnAlignMiddleJustified_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.MidJust);
        }

        private void ribBtnAlignBottomLeft_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.BotLeft);
        }

        private void ribBtnAlignBottomCenter_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.BotCenter);
        }

        private void ribBtnAlignBottomRight_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.BotRight);
        }

        private void ribBtnAlignBottomJustified_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.BotJust);
        }

        private void ribBtnAlignTopRight_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.TopRight);
        }

        private void ribBtnAlignTopJustified_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.TopJust);
        }

        private void ribBtnAlignTopCenter_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.TopCenter);
        }

        private void ribBtnAlignTopLeft_Click(object sender, EventArgs e)
        {
            TblCellAlignBtnPressed(TblCellAlignButton.TopLeft);
        }

        /// <summary>
        /// Flips the button first, then pushes its new state to the control. UpdateToglButtons
        /// later reads that same property back.
        /// </summary>
        private void ribBtnViewGridLines_Click(object sender, EventArgs e)
        {
            ribBtnViewGridLines.Checked = !ribBtnViewGridLines.Checked;
            GetActiveTextControl().Tables.GridLines = ribBtnViewGridLines.Checked;
        }

        private void ribBtnTableProperties_Click(object sender, EventArgs e)
        {
            // Opens the text control's own table format dialog for the table at the caret.
            GetActiveTextControl().TableFormatDialog();
        }

        private void ribBtnMoveCellsLeft_Click(object sender, EventArgs e)
        {
            // Like the handlers below, this works on the table returned by Tables.GetItem.
            // UpdateContextualTableTabGroup shows the Table Tools tab only while that lookup is
            // non-null. Here the selected cells are removed.
            GetActiveTextControl().Tables.GetItem().Cells.Remove();
        }

        private void ribBtnDeleteWholeColumn_Click(object sender, EventArgs e)
        {
            // ribBtnDeleteColumns_Click makes this same Columns.Remove call, so both buttons
            // behave alike.
            GetActiveTextControl().Tables.GetItem().Columns.Remove();
        }

        private void ribBtnDeleteWholeRow_Click(object sender, EventArgs e)
        {
            // ribBtnDeleteRows_Click makes this same Rows.Remove call.
            GetActiveTextControl().Tables.GetItem().Rows.Remove();
        }

        private void ribBtnDeleteTable_Click(object sender, EventArgs e)
        {
            // Remove is called on the Tables collection with no argument, so no table is chosen
            // here.
            GetActiveTextControl().Tables.Remove();
        }

        private void ribBtnDeleteRows_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().Rows.Remove();
        }

        private void ribBtnDeleteColumns_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().Columns.Remove();
        }

        private void ribBtnRowInsertAbove_Click(object sender, EventArgs e)
        {
            // The count of 1 inserts a single row per click. ribBtnRowBelow_Click differs only in
            // using After.
            GetActiveTextControl().Tables.GetItem().Rows.Add(TableAddPosition.Before, 1);
        }

        private void ribBtnRowBelow_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().Rows.Add(TableAddPosition.After, 1);
        }

        private void ribBtnColInsertLeft_Click(object sender, EventArgs e)
        {
            // Columns.Add is given only a position, with no count, unlike Rows.Add above.
            GetActiveTextControl().Tables.GetItem().Columns.Add(TableAddPosition.Before);
        }

        private void ribBtnColInsertRight_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().Columns.Add(TableAddPosition.After);
        }

        private void ribBtmMergeCells_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().MergeCells();
        }

        private void ribBtnSplitCells_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().SplitCells();
        }

        private void ribBtnSplitTableAbove_Click(object sender, EventArgs e)
        {
            // Before and After choose the side on which the table is split, one for each of the
            // two split buttons.
            GetActiveTextControl().Tables.GetItem().Split(TableAddPosition.Before);
        }

        private void ribBtnSpliTableBelow_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().Split(TableAddPosition.After);
        }

        private void ribBtnSelectTable_Click(object sender, EventArgs e)
        {
            GetActiveTextControl().Tables.GetItem().Select();
        }

        private void ribBtnSelectRow_Click(object sender, EventArgs e)
        {
            // The chained GetItem calls sit in a try with an empty catch, so when there is no
            // table, row, column or cell at the caret the click does nothing.
            try
            {
                GetActiveTextControl().Tables.GetItem().Rows.GetItem().Select();
            }
            catch { }
        }

        private void ribBtnSelectColumn_Click(object sender, EventArgs e)
        {
            try
            {
                GetActiveTextControl().Tables.GetItem().Columns.GetItem().Select();
            }
            catch { }
        }

        private void ribBtnSelectCell_Click(object sender, EventArgs e)
        {
            try
            {
                GetActiveTextControl().Tables.GetItem().Cells.GetItem().Select();
            }
            catch { }
        }


        // INSERT TAB

        private void ribBtnPageBlank_Click(object sender, EventArgs e)
        {
            // The Insert tab buttons each hand off to one method of the form with no arguments.
            InsertPageBlank();
        }

        private void ribBtnPageBreak_Click(object sender, EventArgs e)
        {
            InsertPageBreak();
        }

        private void ribBtnImage_Click(object sender, EventArgs e)
        {
            ImageDilog();
        }

        private void ribBtnTable_Click(object sender, EventArgs e)
        {
            InsertTable();
        }

        private void ribBtnHyperlink_Click(object sender, EventArgs e)
        {
            OpenHyperLinkForm();
        }


        /***
         * S T A R T U P
         * *******/
        private void LauncherCodeInit(string[] args)
        {
            // prepare launcher code
            if (args.Length > 0)
            {
                // Only the first command line argument is examined. With no arguments, arg,
                // argSeed and m_LoadFileOnCreate keep whatever values they already had.
                arg = args[0];
                // An argument naming an existing file means that file is opened at creation, and
                // the seed check in LauncherCodeValidation is then skipped.
                if (File.Exists(arg))
                {
                    m_LoadFileOnCreate = true;
                }
                else
                {
                    try
                    {
                        // Any other argument is treated as encrypted text whose decrypted form
                        // must convert to an Int32 seed.
                        argSeed = Convert.ToInt32(Decrypt(arg));
                    }
                    catch (System.Exception)
                    {
                        // If decryption or conversion fails, arg is cleared and argSeed is set to
                        // -1, so LauncherCodeValidation compares -1 with licSeed.
                        arg = "";
                        argSeed = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a file was passed, or when argSeed equals licSeed. Otherwise it asks
        /// the application to exit and returns false. LauncherCodeInit must run first to set the
        /// fields read here.
        /// </summary>
        private bool LauncherCodeValidation()
        {
            bool valid = false;
            if (!m_LoadFileOnCreate)
            {
                if (argSeed == licSeed)
                {
                    valid = true;
                }
                else
                {
                    // Application.Exit does not end this method: the caller still receives false
                    // and must stop on it.
                    Application.Exit();
                }
            }
            else
            {
                valid = true;
            }

            return valid;
        }

        /*****
         * Ribboin Controls Event Handling
         ***/
        private void ribBtnQuickUndo_Click(object sender, EventArgs e)
        {
            // The quick access handlers below each delegate to one form method, so they behave the
            // same as the matching ribbon commands.
            Undo();
        }

        private void ribBtnQuickRedo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        private void ribBtnQuickReport_Click(object sender, EventArgs e)
        {
            // The report is built from textControl1 directly, with a footer from AddFooter, and
            // saved under the "ReportRTF" name.
            SaveReportFromRtf(AddFooter(textControl1), "ReportRTF", null);
        }

        private void ribBtnQuickPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void ribBtnQuickSave_Click(object sender, EventArgs e)
        {
            FileSave();
        }

        private void ribBtnQuickOpen_Click(object sender, EventArgs e)
        {
            FileOpen();
        }

        private void ribBtnQuickDiagram_Click(object sender, EventArgs e)
        {
            CreateDiagram();
        }

        private void ribBtnQuickIdea_Click(object sender, EventArgs e)
        {
            OpenIdealist();
        }

        private void ribQuickMenuRibbonMin_Click(object sender, EventArgs e)
        {
            MinimizeRibbon();
        }

        private void ribQuickMenuRibbonCheckAll_Click(object sender, EventArgs e)
        {
            QuickCheckAll();
        }

        private void ribQuickMenuRibbonPrint_Click(object sender, EventArgs e)
        {
            // Does the same as ribQuickMenuRibbonPrint_CheckBoxCheckChanged.
            // InitRibbonQuickMenuEvents wires only that handler to the print check box.
            QuickButtonMenuVisible(ribBtnQuickPrint, ribQuickMenuRibbonPrint.Checked);
        }

        private void ribBtnQuickTree_Click(object sender, EventArgs e)
        {
            ShowNavigatorForm();
        }

        private void ribQuickMenuOpen_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            // Each check box handler shows or hides its paired quick access button to match the
            // box's new state.
            QuickButtonMenuVisible(ribBtnQuickOpen, ribQuickMenuOpen.Checked);
        }

        private void ribQuickMenuRibbonSave_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickSave, ribQuickMenuRibbonSave.Checked);
        }

        private void ribQuickMenuRibbonPrint_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickPrint, ribQuickMenuRibbonPrint.Checked);
        }

        private void ribQuickMenuRibbonNav_CheckBoxCheckChanged(object sender, EventArgs e)
        {

        }

        private void ribQuickMenuRibbonIdeas_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickIdea, ribQuickMenuRibbonIdeas.Checked);
        }

        private void ribQuickMenuRibbonDiagram_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickDiagram, ribQuickMenuRibbonDiagram.Checked);
        }

        private void ribQuickMenuRibbonRedo_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickRedo, ribQuickMenuRibbonRedo.Checked);
        }

        private void ribQuickMenuRibbonUndo_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickUndo, ribQuickMenuRibbonUndo.Checked);
        }

        private void ribQuickMenuRibbonTree_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickTree, ribQuickMenuRibbonTree.Checked);
        }

        private void ribQuickMenuRibbonPaste_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickPaste, ribQuickMenuRibbonPaste.Checked);
        }

        private void ribQuickMenuRibbonReport_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickReport, ribQuickMenuRibbonReport.Checked);
        }

        private void ribQuickMenuRibbonCut_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickCut, ribQuickMenuRibbonCut.Checked);
        }

        private void ribQuickMenuRibbonCopy_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            QuickButtonMenuVisible(ribBtnQuickCopy, ribQuickMenuRibbonCopy.Checked);
        }


        private void ribBtnQuickCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        /// <summary>
        /// In diagram mode, or while launcher.IsPfVisible() is true, Cut removes the diagram in cut
        /// mode instead of cutting text.
        /// </summary>
        private void ribBtnQuickCut_Click(object sender, EventArgs e)
        {
            if (GetTextFieldType() == "diagram" || launcher.IsPfVisible())
            {
                bool cutInsteadofDelete = true;
                
                // The named local only labels the argument: true asks DeleteDiagram for cut mode
                // rather than a plain delete.
                DeleteDiagram(cutInsteadofDelete);
            }
            else
            {
                Cut();
            }

         
        }

        private void ribBtnQuickPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

        // M I N I M I Z E  R I B B O N

        private void MinimizeRibbon()
        {
            // Toggles the collapsed state and keeps a copy in ribbonMinimize.
            ribbon1.Minimized = !ribbon1.Minimized;
            ribbonMinimize = ribbon1.Minimized;
            // Focus moves to the editor only when collapsing, so keyboard input goes to the
            // document instead of the ribbon.
            if (ribbon1.Minimized)
                GetActiveTextControl().Focus();
            // The button's image and tooltip are updated after the toggle, so they describe the
            // new state.
            UpdateMinRibBtnState();
        }

        private void UpdateMinRibBtnState()
        {
            // Both images are looked up by name through the ResourceManager and then cast to Image
            // below.
            object arrowUp = Id.TRIZ.Shell.Properties.Resources.ResourceManager.GetObject("arrowup");
            object arrowDown = Id.TRIZ.Shell.Properties.Resources.ResourceManager.GetObject("arrowdown");
            // A collapsed ribbon shows the down arrow, an expanded one the up arrow.
            btnRibbonMin.BackgroundImage = ribbon1.Minimized ?
                (System.Drawing.Image)arrowDown :
                (System.Drawing.Image)arrowUp;

            // When toolTip1 is null, only the image changes.
            if (toolTip1 != null)
            {
                toolTip1.SetToolTip(btnRibbonMin,
                    ribbon1.Minimized ?
                    Id.TRIZ.Shell.Properties.Resources.toolTipExpRibbon :
                    Id.TRIZ.Shell.Properties.Resources.toolTipMinRibbon
                );
            }
        }

        /// <summary>
        /// Subscribes the quick menu handlers. Because += adds another delegate each time, calling
        /// this twice would run every handler twice per event.
        /// </summary>
        private void InitRibbonQuickMenuEvents()
        {
            // 1. QUICK MENU
            ribQuickMenuRibbonMin.Click += new EventHandler(ribQuickMenuRibbonMin_Click);
            ribQuickMenuRibbonCheckAll.Click += new EventHandler(ribQuickMenuRibbonCheckAll_Click);
            ribQuickMenuRibbonReset.Click += new EventHandler(ribQuickMenuRibbonReset_Click);
            ribQuickMenuRibbonUndo.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonUndo_CheckBoxCheckChanged);
            ribQuickMenuRibbonRedo.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonRedo_CheckBoxCheckChanged);
            ribQuickMenuOpen.CheckBoxCheckChanged += new EventHandler(ribQuickMenuOpen_CheckBoxCheckChanged);
            ribQuickMenuRibbonSave.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonSave_CheckBoxCheckChanged);
            ribQuickMenuRibbonPrint.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonPrint_CheckBoxCheckChanged);
            ribQuickMenuRibbonDiagram.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonDiagram_CheckBoxCheckChanged);
            ribQuickMenuRibbonIdeas.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonIdeas_CheckBoxCheckChanged);
            ribQuickMenuRibbonTree.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonTree_CheckBoxCheckChanged);
            ribQuickMenuRibbonCopy.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonCopy_CheckBoxCheckChanged);
            ribQuickMenuRibbonCut.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonCut_CheckBoxCheckChanged);
            ribQuickMenuRibbonPaste.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonPaste_CheckBoxCheckChanged);
            ribQuickMenuRibbonReport.CheckBoxCheckChanged += new EventHandler(ribQuickMenuRibbonReport_CheckBoxCheckChanged);
        }

        /// <summary>
        /// Sets the quick menu separator's text from the ribbonTabProduct setting.
        /// </summary>
        private void InitRibbonQuickMenuLanguage()
        {
            // QUICK MENU
            ribQuickMenuRibbonSepIWB.Text = Properties.Settings.Default.ribbonTabProduct;
        }

        private void ribQuickMenuRibbonReset_Click(object sender, EventArgs e)
        {
            // The reset entry reloads the starting quick menu state through LoadQuickBar.
            QuickCheckReset();
        }

        #region Quick access toolbar state
        /// <summary>
        /// Pairs each quick access button with its check box in the quick menu.
        /// </summary>
        private void InitRibbonQuickMenuBinding()
        {
            // A new dictionary is built on every call, with twelve pairs. Add throws if a button
            // is listed twice. The map must exist before InitRibbonQuickButtonImage,
            // QuickCheckAll, LoadQuickBar and SaveQuickBar run. ribQuickMenuRibbonNav is not in
            // the map, so loading and saving never touch it.
            quickMenuBinding = new Dictionary<RibbonButton, RibbonCheckBox>();
            quickMenuBinding.Add(ribBtnQuickOpen, ribQuickMenuOpen);
            quickMenuBinding.Add(ribBtnQuickSave, ribQuickMenuRibbonSave);
            quickMenuBinding.Add(ribBtnQuickPrint, ribQuickMenuRibbonPrint);
            quickMenuBinding.Add(ribBtnQuickReport, ribQuickMenuRibbonReport);
            quickMenuBinding.Add(ribBtnQuickUndo, ribQuickMenuRibbonUndo);
            quickMenuBinding.Add(ribBtnQuickRedo, ribQuickMenuRibbonRedo);
            quickMenuBinding.Add(ribBtnQuickCopy, ribQuickMenuRibbonCopy);
            quickMenuBinding.Add(ribBtnQuickCut, ribQuickMenuRibbonCut);
            quickMenuBinding.Add(ribBtnQuickPaste, ribQuickMenuRibbonPaste);
            quickMenuBinding.Add(ribBtnQuickDiagram, ribQuickMenuRibbonDiagram);
            quickMenuBinding.Add(ribBtnQuickIdea, ribQuickMenuRibbonIdeas);
            quickMenuBinding.Add(ribBtnQuickTree, ribQuickMenuRibbonTree);
        }

        /// <summary>
        /// The quick access buttons get their small images, and each quick menu entry shows the
        /// image of the button it stands for.
        /// </summary>
        private void InitRibbonQuickButtonImage()
        {
            // The buttons get their images first, and the loop below copies them. Running the loop
            // first would copy the old images instead.
            ribBtnQuickOpen.SmallImage = Id.TRIZ.Shell.Properties.Resources.open16;
            ribBtnQuickSave.SmallImage = Id.TRIZ.Shell.Properties.Resources.save16;
            ribBtnQuickPrint.SmallImage = Id.TRIZ.Shell.Properties.Resources.printer;
            ribBtnQuickReport.SmallImage = Id.TRIZ.Shell.Properties.Resources.report;
            ribBtnQuickUndo.SmallImage = Id.TRIZ.Shell.Properties.Resources.undo16;
            ribBtnQuickRedo.SmallImage = Id.TRIZ.Shell.Properties.Resources.redo1;
            ribBtnQuickCopy.SmallImage = Id.TRIZ.Shell.Properties.Resources.copy16;
            ribBtnQuickCut.SmallImage = Id.TRIZ.Shell.Properties.Resources.cut;
            ribBtnQuickPaste.SmallImage = Id.TRIZ.Shell.Properties.Resources.paste;
            ribBtnQuickDiagram.SmallImage = Id.TRIZ.Shell.Properties.Resources.diagram16;
            ribBtnQuickIdea.SmallImage = Id.TRIZ.Shell.Properties.Resources.idea_16x16;
            ribBtnQuickTree.SmallImage = Id.TRIZ.Shell.Properties.Resources.tree;
            foreach (KeyValuePair<RibbonButton, RibbonCheckBox> pair in quickMenuBinding)
            {
                // Each check box takes the image of the button it is paired with.
                pair.Value.Image = pair.Key.SmallImage;
            }
        }

        private void QuickButtonMenuVisible(RibbonButton button, bool visible)
        {
            // Sets only the button's Visible. The paired check box is left as it is.
            button.Visible = visible;
        }

        private void QuickCheckAll()
        {
            // Only the check boxes are changed here; this method sets no button's Visible itself.
            foreach (RibbonCheckBox item in quickMenuBinding.Values)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Back to the quick menu state the program started with (the ribbonQuickMenu setting).
        /// </summary>
        private void QuickCheckReset()
        {
            LoadQuickBar(ribbonXmlQuickMenu);
        }

        /// <summary>
        /// Reads the quick menu state, for example
        /// &lt;quickmenu&gt;&lt;item value="ribQuickMenuOpen" checked="true" /&gt;...&lt;/quickmenu&gt;,
        /// where value is the check box's Value. A check box the XML does not name keeps its
        /// state, and every quick access button is then shown or hidden to match its check box.
        /// </summary>
        private void LoadQuickBar(string xml)
        {
            // Null or empty XML skips the reading, but the visibility sync below still runs, so
            // buttons are brought in line with the current check boxes.
            if (!string.IsNullOrEmpty(xml))
            {
                XmlDocument doc = new XmlDocument();
                // Malformed XML makes LoadXml throw before any check box is changed.
                doc.LoadXml(xml);
                foreach (RibbonCheckBox item in quickMenuBinding.Values)
                {
                    // Looks for a direct child item of the root whose value attribute equals the
                    // check box's Value. If two items match, the first one wins.
                    XmlElement el = (XmlElement)doc.DocumentElement.SelectSingleNode("item[@value='" + item.Value + "']");
                    if (el != null)
                    {
                        // Convert.ToBoolean accepts "true" and "false" in any case. A missing
                        // attribute gives an empty string, which it rejects with a
                        // FormatException. For example, an item matching the Cut box with
                        // checked="false" unchecks it, and the loop below then hides
                        // ribBtnQuickCut.
                        item.Checked = Convert.ToBoolean(el.GetAttribute("checked"));
                    }
                }
            }
            // Each button's visibility is made to match its check box, whether or not the XML
            // named that box.
            foreach (KeyValuePair<RibbonButton, RibbonCheckBox> pair in quickMenuBinding)
            {
                QuickButtonMenuVisible(pair.Key, pair.Value.Checked);
            }
        }

        /// <summary>
        /// The quick menu state in the form LoadQuickBar reads.
        /// </summary>
        private string SaveQuickBar()
        {
            // Writes one item per paired check box, in the dictionary's enumeration order.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("quickmenu");
            doc.AppendChild(root);
            foreach (RibbonCheckBox item in quickMenuBinding.Values)
            {
                XmlElement el = doc.CreateElement("item");
                el.SetAttribute("value", item.Value);
                // Checked is written in lower case, as "true" or "false", which LoadQuickBar's
                // Convert.ToBoolean reads back.
                el.SetAttribute("checked", item.Checked.ToString().ToLower());
                root.AppendChild(el);
            }
            // No XML declaration is added, so OuterXml starts directly with the quickmenu element.
            return doc.OuterXml;
        }
        #endregion

        #region Ribbon style
        /// <summary>
        /// The styles the options dialog offers: the ribbon's colour themes, by name.
        /// </summary>
        private void InitStyles()
        {
            // A new dictionary is built on each call. Key and value are both the RibbonTheme
            // member name, and Enum.GetNames yields distinct names, so Add never meets a
            // duplicate.
            styles = new Dictionary<string, string>();
            foreach (string name in Enum.GetNames(typeof(RibbonTheme)))
            {
                styles.Add(name, name);
            }
        }

        /// <summary>
        /// Applies the chosen style (the style setting).
        /// </summary>
        private void SetRibbonStyle()
        {
            // Applies the theme named by the style field.
            SetRibbonStyle(style);
        }

        /// <summary>
        /// Gives the ribbon the colour theme of that name; a name that is no theme changes nothing.
        /// </summary>
        private void SetRibbonStyle(string name)
        {
            RibbonTheme theme;
            // Matching ignores case, so a lower-case spelling of a theme name also matches. A null
            // or unknown name makes TryParse return false and leaves the theme unchanged, but a
            // numeric string is also accepted by Enum.TryParse.
            if (Enum.TryParse(name, true, out theme))
            {
                ribbon1.ThemeColor = theme;
                // Refresh repaints the ribbon with the new theme colours.
                ribbon1.Refresh();
            }
        }
        #endregion

      
    }
}
