/*
 * Handles events from the diagram launcher, the refine builder, the hyperlink form, the navigator,
 * the image viewer and the status strip, and writes their results into the active text control.
 * Most insert methods share one loop: while the caret sits inside a text field, NewLinePos moves
 * it and the method calls itself again. Once the caret is outside every field, a line break is
 * written and the content goes in through fieldFormatter or Selection.Load. Submissions run as
 * before, submit and after events, and submitedMode is checked by the before handler and
 * rfBuilder_Submited and cleared by the after handlers. Fields are found by scanning TextFields
 * for matching "type" and "id" attributes.
 */
#region Using Directives

using Id.Core.BaseTextField;
using Id.Core.DiagramTextField;
using Id.Core.FileHandler;
using Id.Core.HelpContext;
using Id.Core.HtmlEventHandler;
using Id.Core.HyperLinkTextField;
using Id.Core.IdObjects;
using Id.Core.ImageViewer;
using Id.Core.IsqTextField;
using Id.Core.LicenseCrypt;
using Id.Core.LiteBrowser;
using Id.Core.Navigator;
using Id.Core.TextFieldFormaterHandler;
using Id.Core.Thumb;
using Id.Core.UpdateManager;
using Id.TRIZ.IspProject;
using Id.TRIZ.PFLauncher;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.Shell.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TXTextControl;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Id.TRIZ.OpenAIChat;

#endregion


namespace Id.TRIZ.Shell {
  public partial class frmMain : RibbonForm, IMessageFilter {

    /// <summary>
    /// Opens the picked recent project by passing the event's file name to FileOpen.
    /// </summary>
    private void fileHandler1_ProjectFileRecentItemClicked(object sender, ProjectFileRecentMenuItemArg e) {
      FileOpen(e.FileName);
    }

    #region PF Launcher Handlers
    /// <summary>
    /// The launcher that raised the event supplies its last active id, so the directions are
    /// inserted through the overload that tags them with that id.
    /// </summary>
    private void launcher_PfDirectionsSubmited(object sender, PfLauncherEventArgs e) {
      PfLauncher senderLauncher = (PfLauncher)sender;
      InsertDirections(e, senderLauncher.GetLastActiveId());
    }

    /// <summary>
    /// Clears submitedMode, so rfBuilder_Submited ignores submits until it is set again, then tells
    /// the launcher that the submit for e.Id is complete.
    /// </summary>
    private void launcher_PfDirectionsAfterSubmited(object sender, PfLauncherEventArgs e) {
      submitedMode = false;
      launcher.SubmitCompleted(e.Id);
    }

    /// <summary>
    /// Shows the submit dialog, then, when submitedMode is set and a target topic is chosen,
    /// selects that topic field so the directions title lands under it.
    /// </summary>
    private void launcher_PfDirectionsBeforeSubmited(object sender, PfLauncherEventArgs e) {

      TextField tf;
      TextField tfp = null;

      bool saveTopic = false; 
      // saveTopic is passed by value and is false on every call from here.
      SubmitDialog(Id.TRIZ.Shell.Properties.Resources.pfSubmitBefore, saveTopic);        

      if (submitedMode)       {
        // A key of "0" means no target topic, so the caret stays where it is.
        if (submitTargetDir.Key != "0") {
          tf = GetTextFieldById(submitTargetDir.Key, BaseTextField.TextFieldType.Topic.ToString().ToLower());
          BaseTextField.SelectField(GetActiveTextControl(), tf, true);
          if (basicView) {
            // In basic view the diagram field with the event id is looked up in textControl1; if
            // it is not there, the current topic is saved before SetTopicTarget moves to the
            // target topic.
            tfp = GetTextFieldById(e.Id, BaseTextField.TextFieldType.Diagram.ToString().ToLower(), textControl1);
            if (tfp == null) {
              SaveOneTopic();
            }
            SetTopicTarget(submitTargetDir.Key);
          }
        }
      }
      // The title line is inserted whether or not a target topic was selected.
      InsertTitleDirections(e);
    }

    /// <summary>
    /// Same loop as the id overload, but calls InsertFormattedText without an id.
    /// </summary>
    private void InsertDirections(PfLauncherEventArgs e) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
        fieldFormatter.Target = e.DirType;
        fieldFormatter.InsertFormattedText(e.DirText, e.Url, e.Type, e.DiagramCode, e.NodeList, e.FormulateType);
      }
      else {
        NewLinePos();
        InsertDirections(e);
      }
    }


    /// <summary>
    /// If the caret is inside a text field, NewLinePos moves it and the insert runs again with the
    /// same id. The recursion ends only when NewLinePos leaves the caret outside every field.
    /// </summary>
    private void InsertDirections(PfLauncherEventArgs e, string id) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        // Length 0 collapses any selection, so the line break is inserted at the caret instead of
        // replacing selected text.
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
        fieldFormatter.Target = e.DirType;
        fieldFormatter.InsertFormattedText(e.DirText, e.Url, e.Type, e.DiagramCode, e.NodeList, e.FormulateType, id);
      }
      else {
        NewLinePos();
        InsertDirections(e, id);
      }
    }

    /// <summary>
    /// Like the id overload, but also attaches an AI answer: the request header is the directions
    /// text without its numbering, and both request and answer are wrapped in HTML before being
    /// passed to InsertFormattedText.
    /// </summary>
    private void InsertDirections(PfLauncherEventArgs e, string id, string airesponse) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf

        // For example "1. Add mass 2. Cool" becomes "Add mass " and is used as the header of the
        // AI node.
        string aiRequest = GetNoNumberingPlainText(e.DirText);
        string aiHtml = GetHTMLAIRespons(aiRequest, airesponse);

        fieldFormatter.Target = e.DirType;
        fieldFormatter.InsertFormattedText(e.DirText, e.Url, e.Type, e.DiagramCode, e.NodeList, e.FormulateType, id, aiHtml);
      }
      else {
        NewLinePos();
        InsertDirections(e, id, airesponse);
      }
    }

    /// <summary>
    /// Removes every brace, bracket and parenthesis, then, if the text holds a numbered item such
    /// as "3. ", returns only the text of the first item, up to the next number followed by a dot
    /// or the end. Example: "1. Reduce (weight) 2. Heat" becomes "1. Reduce weight 2. Heat", and
    /// group 2 of the first match is "Reduce weight " with its trailing space. Text without
    /// numbering comes back with only the brackets removed.
    /// </summary>
    private string GetNoNumberingPlainText(string rawtext) {
      string sPattern = "([\\d]+\\. )(.*?)(?=([\\d]+\\.)|($))";
      string sOriginalText = rawtext;
      sOriginalText = sOriginalText.Replace("{","");
      sOriginalText = sOriginalText.Replace("}", "");
      sOriginalText = sOriginalText.Replace("[", "");
      sOriginalText = sOriginalText.Replace("]", "");
      sOriginalText = sOriginalText.Replace("(", "");
      sOriginalText = sOriginalText.Replace(")", "");
      // Match the regular expression pattern against a text string.
      System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(sOriginalText, sPattern, System.Text.RegularExpressions.RegexOptions.Singleline);


      // Only the first match is used; later numbered items are dropped.
      if (matches.Count > 0)
      {
            sOriginalText = matches[0].Groups[2].Value;
      }

      

      return sOriginalText;
    }



    /// <summary>
    /// Fills the HTML template from the AINODE setting: HEADER123 is replaced by the request and
    /// CONTEXT123 by the response, and PadQuotes then escapes the result.
    /// </summary>
    private string GetHTMLAIRespons(string airequest, string airesponse)
    {
        string sNodeHtml = Settings.Default.AINODE;
        sNodeHtml = sNodeHtml.Replace("HEADER123", airequest);
        sNodeHtml = sNodeHtml.Replace("CONTEXT123", airesponse);
        sNodeHtml = PadQuotes(sNodeHtml);
        return sNodeHtml;
    }

    /// <summary>
    /// The replacements run in order. Backslashes are doubled before tabs become "\t", so the new
    /// escape is not doubled. CRLF becomes "&lt;br&gt;" before any remaining CR is dropped.
    /// Example: "a\r\nb\tc" turns into "a&lt;br&gt;b\tc", where "\t" is a backslash followed by t.
    /// </summary>
    private string PadQuotes(string s)
    {
        if (s.IndexOf("\\") != -1) s = s.Replace("\\", "\\\\");
        if (s.IndexOf("\r\n") != -1) s = s.Replace("\r\n", "<br>");
        // Any CR left after the CRLF pass, such as a lone one, is removed.
        if (s.IndexOf("\r") != -1) s = s.Replace("\r", "");
        // Only a pair of LF characters becomes a break; a single LF stays in the text.
        if (s.IndexOf("\n") != -1) s = s.Replace("\n\n", "<br>");
        if (s.IndexOf("\t") != -1) s = s.Replace("\t", "\\t");
        if (s.IndexOf("\"") != -1) 
            return s.Replace("\"", "\"");

        else return s;


    }

    /// <summary>
    /// Inserts the title as "title|directions text" with the "dirtitle" type, taking the title from
    /// the launcher for e.Id, and uses the same caret loop as the other insert methods.
    /// </summary>
    private void InsertTitleDirections(PfLauncherEventArgs e) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
        fieldFormatter.InsertFormattedText(launcher.GetDirectionTitle(e.Id) + "|" + e.DirText, "dirtitle");
      }
      else {
        NewLinePos();
        InsertTitleDirections(e);
      }
    }
    #endregion

    /// <summary>
    /// Loads text in InternalUnicodeFormat as a new paragraph with a left indent of 270, after
    /// moving the caret out of any field.
    /// </summary>
    private void InsertText(string text) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
        GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = 270;
        GetActiveTextControl().Selection.Load(text, StringStreamType.InternalUnicodeFormat);
      }
      else {
        NewLinePos();
        InsertText(text);
      }
    }
    /// <summary>
    /// for adding title children "your explorations" "further exploration"...
    /// </summary>
    /// <param name="text"></param>
    /// <param name="style"></param>
    private void InsertText(string text, string style) {
      // Unlike the other overloads, the selection is not collapsed and two line breaks are
      // written. Any selected text is replaced, and a blank line comes before the block. The style
      // is set before the load so the loaded text takes it.
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Text = "\r\n\r\n";
        GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = 270;
        GetActiveTextControl().Selection.FormattingStyle = style;                
        GetActiveTextControl().Selection.Load(text, StringStreamType.InternalUnicodeFormat);
      }
      else {
        NewLinePos();
        InsertText(text, style);
      }
    }

    private void InsertText(string text, bool select) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
        GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = 270;
        GetActiveTextControl().Selection.Load(text, StringStreamType.InternalUnicodeFormat);
        if (select) { }
        
      }
      else {
        NewLinePos();
        InsertText(text, select);
      }
    }

    /// <summary>
    /// Only the font name is applied to the selection; the font's size and style are not.
    /// </summary>
    private void InsertText(string text, Font fnt) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        GetActiveTextControl().Selection.Length = 0;
        GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
        GetActiveTextControl().Selection.ParagraphFormat.LeftIndent = 270;
        GetActiveTextControl().Selection.FontName = fnt.Name;
        GetActiveTextControl().Selection.Load(text, StringStreamType.InternalUnicodeFormat);
      }
      else {
        NewLinePos();
        InsertText(text, fnt);
      }
    }

    #region Image Viewer Handlers
    /// <summary>
    /// Keeps the viewer's last location and size in locationImgViewer and ImgViewerSize when it
    /// closes.
    /// </summary>
    private void viewer_ImageViewerFormClosed(System.Object sender, System.EventArgs e) {
      locationImgViewer = viewer.FormLocation;
      ImgViewerSize = viewer.FormSize;
    }


    /// <summary>
    /// Reports the loaded image in the progress form, closes frmProcEx, and closes procStatus as
    /// well when it exists. Any exception during these steps is swallowed.
    /// </summary>
    private void viewer_ImageViewerLoaded(System.Object sender, System.EventArgs e) {
      try {
        UpdateProcessForm(Id.TRIZ.Shell.Properties.Resources.msgProcImgLoaded, 4, 500);
        frmProcEx.CloseForm();
        if (procStatus != null) {
          UpdateProcessForm(Id.TRIZ.Shell.Properties.Resources.msgProcImgLoaded, 4, 500);
          procStatus.Close();
        }
      }
      catch { }

    }

    /// <summary>
    /// Scrolls to the first image in the active control whose ID matches the event; if none
    /// matches, nothing happens.
    /// </summary>
    private void viewer_ImageVieverSelected(object sender, ImageViewerEventArgs e) {
      foreach (TXTextControl.Image img in GetActiveTextControl().Images) {
        if (img.ID == e.ImageId) {
          this.scrollToTextPosition(img.TextPosition);
          break;
        }
      }
    }
    #endregion

    #region Navigator Handlers
    /// <summary>
    /// Refreshes the navigator list and heading tree on a topic change, and redraws the navigator
    /// only when it is visible.
    /// </summary>
    private void nav_NavigatorTopicChanged(object sender, EventArgs e) {
      RefreshNavigatorList();
      nav.RefreshHeadingTree();
      if (nav.Visible) {
        nav.ShowNavigator(nav.HeadingsXML, this);
      }
    }

    /// <summary>
    /// Does nothing when the event has no paragraph. hyperLinkEntered is reset on both the normal
    /// and the exception path, so a set flag suppresses only one status update.
    /// </summary>
    private void nav_NavigatorHeadingSelected(object sender, NavigatorHandlerEventArgs e) {
      try {
        if (e.Paragraph != null) {
          if (basicView) {
            // In basic view the topic combo box follows the heading by its topic id.
            toolStripTopics.ComboBox.SelectedValue = e.Id;
          }

          // This check uses textControl1 rather than the active control. Outside a field, a
          // non-empty url updates the status unless a hyperlink was just entered. Inside a field,
          // only selections from the tree view show the topic status.
          if (textControl1.TextFields.GetItem() == null) {
            if (e.Url.Length > 0) {
              if (!hyperLinkEntered) {
                UpdateStatus("", "", e.Url, null, e.HeadingText, e.LoadUrl);
              }
              else { }
            }

          }
          else {
            if (e.Source == "treeView") {
              UpdateStatus("topic", "", e.Url, imgList1.Images["topic"], "", true);
            }
          }
          hyperLinkEntered = false;
          Refresh();

        }
      }
      catch {
        hyperLinkEntered = false;
      }
    }

    #endregion

    /// <summary>
    /// Rewrites the existing hyperlink field with the target and text from the form.
    /// </summary>
    private void fHyper_UpdatedHyperlinkCreated(object sender, SubmitedHyperLinkArgs e) {
      UpdateHyperLink(e.TextField, e.Target, e.Text);
    }

    /// <summary>
    /// Inserts a new field of type "hyperlink" at the caret with the text and target from the form.
    /// </summary>
    private void fHyper_NewHyperlinkCreated(object sender, SubmitedHyperLinkArgs e) {
      fieldFormatter.InsertFormattedText(e.Text, e.Target, "hyperlink");
    }

    /// <summary>
    /// Removes the hyperlink, identified by the text of the field passed in the event.
    /// </summary>
    private void fHyper_RemoveHyperlink(object sender, SubmitedHyperLinkArgs e) {
      RemoveHyperLink(e.TextField.Text);
    }

    /// <summary>
    /// Ignored unless submitedMode is set. The selection is hidden while the caret is moved out of
    /// fields and the text is inserted. Afterwards HideSelection is set to false, not restored to
    /// its earlier value, and each recursive call sets it again.
    /// </summary>
    private void rfBuilder_Submited(object sender, SubmitedElementArg e) {
      if (submitedMode) {
        if (GetActiveTextControl().TextFields.GetItem() == null) {
          GetActiveTextControl().HideSelection = true;
          GetActiveTextControl().Selection.Text = "\r\n"; //vbcrlf
          fieldFormatter.TypeEx = e.TypeEx;
          fieldFormatter.InsertFormattedText(e.Text, e.Url, e.Type);
        }
        else {
          NewLinePos();
          rfBuilder_Submited(sender, e);
        }
        GetActiveTextControl().HideSelection = false;
      }
    }

    /// <summary>
    /// Clears submitedMode, so later builder submits are ignored.
    /// </summary>
    private void rfBuilder_AfterSubmited(object sender, EventArgs e) {
      submitedMode = false;
    }

    /// <summary>
    /// Shows the submit dialog with the text for submitting items; saveTopic is passed as false.
    /// </summary>
    private void rfBuilder_BeforeSubmited(object sender, EventArgs e) {
      bool saveTopic = false;
      SubmitDialog(Id.TRIZ.Shell.Properties.Resources.dlgSubmitItems, saveTopic);
    }

    
    #region Status Strip Methods

    /// <summary>
    /// Shows a hand cursor over any status label with a Tag. Labels tagged "direction" get the hand
    /// only when the direction can be refined.
    /// </summary>
    private void itemStatus_MouseMove(object sender, MouseEventArgs e) {
      if (sender is ToolStripStatusLabel) {
        ToolStripStatusLabel lb = sender as ToolStripStatusLabel;
        if (lb.Tag != null) {
          if (lb.Tag.ToString() != "direction") {
            Cursor.Current = Cursors.Hand;
          }
          else {
            if (GetStatusRefineDirection(lb)) {
              Cursor.Current = Cursors.Hand;
            }
          }
        }
      }
    }

    /// <summary>
    /// A label counts as refinable when the "Type" item on its strip contains the refine text in
    /// parentheses. For example, if that resource were "refine", a type text "Direction (refine)"
    /// returns true. A label with no parent strip returns false.
    /// </summary>
    private bool GetStatusRefineDirection(ToolStripStatusLabel lb) {
      bool refinable = false;
      ToolStrip strip = lb.GetCurrentParent();
      if (strip != null) {
        if (strip.Items["Type"].Text.IndexOf("(" + Id.TRIZ.Shell.Properties.Resources.statusTypeDirectionRefine + ")") > -1) {
          refinable = true;
        }
      }
      return refinable;
    }

    /// <summary>
    /// Puts the default cursor back when the pointer rests on a status item.
    /// </summary>
    private void itemStatus_MouseHover(object sender, EventArgs e) {
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Only the "Img" and "ImgLic" items act, and the lowercased Tag picks the action. Any
    /// exception, including one from a null Tag, is swallowed.
    /// </summary>
    private void statusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      try {
        if (e.ClickedItem.Name == "Img" || e.ClickedItem.Name == "ImgLic") {
          switch (e.ClickedItem.Tag.ToString().ToLower()) {
            case "diagram":
              OpenDiagram();
              break;
            case "topic":
              nav.UpdateTopic("update");
              break;
            case "direction":
              ToolStripStatusLabel lb = (ToolStripStatusLabel)e.ClickedItem;
              // A direction is refined only when its status type marks it refinable, the same test
              // used for the hand cursor.
              if (GetStatusRefineDirection(lb)) {
                RefineDirection();
              }
              break;
            case "idea":
              OpenIdealistEx();
              break;
            case "hyperlink":
              OpenHyperLinkForm();
              break;
            case "license":
              // The license form opens only when lic1 exists, and the license status is refreshed
              // after the form is shown.
              if (lic1 != null)
              {
                    lic1.ShowForm(0);
                    UpdateStatusLic();
              }
              break;
          }
        }
      }
      catch { }
    }

    #endregion

    #region Ribbon

    private void InitToolStripLayout() { }
    #endregion

    #region Diagram Methods

    /// <summary>
    /// Keeps the current HideSelection value and hides the selection while it works. If a target
    /// topic is set, it selects that topic field; in basic view it also moves to that topic and
    /// puts a collapsed caret at position 0. It then inserts the diagram and restores the saved
    /// HideSelection value.
    /// </summary>
    private void NewDiagram(string diagramname, string url) {
      bool hideSelection = GetActiveTextControl().HideSelection;
      GetActiveTextControl().HideSelection = true;

      if (submitTargetDgr.Key != "0") {
        TextField tf;
        tf = GetTextFieldById(submitTargetDgr.Key, BaseTextField.TextFieldType.Topic.ToString().ToLower());
        if (tf != null) {
          BaseTextField.SelectField(GetActiveTextControl(), tf, true);
        }
        if (basicView) {
          SetTopicTarget(submitTargetDgr.Key);
          GetActiveTextControl().Selection.Length = 0;
          GetActiveTextControl().Selection.Start = 0;
        }
      }

      NewDiagramInsert(diagramname, url);

      GetActiveTextControl().HideSelection = hideSelection;
    }

    /// <summary>
    /// Looks up the topic field in textControl1 and strips its numbering to get a title. It asks wz
    /// for that title's index and sets wz.CurIndex when the index is found. Returns -1 when the
    /// field or wz is null or no title matches.
    /// </summary>
    private int SetTopicTarget(string targetTopicID) {
      int index = -1;
      TextField tf = GetTextFieldById(targetTopicID, BaseTextField.TextFieldType.Topic.ToString().ToLower(), textControl1);
      if (tf != null) {
        if (wz != null) {
          index = wz.GeIndexByTitle(GetNoNumberingPlainText(tf.Text));
          if (index > -1) {
            wz.CurIndex = index;
          }
        }
      }
      return index;
    }
        
    
    /// <summary>
    /// The topic is looked up in the active control but selected in tx. In basic view,
    /// SetTopicTarget is called only when the field was found.
    /// </summary>
    private void NewDiagram(string diagramname, string url, TextControl tx) {
        if (submitTargetDgr.Key != "0") {
          TextField tf;
          tf = GetTextFieldById(submitTargetDgr.Key, BaseTextField.TextFieldType.Topic.ToString().ToLower());
          if (tf != null) {
            BaseTextField.SelectField(tx, tf, true);
            if (basicView) {
            SetTopicTarget(submitTargetDgr.Key);
            }
          }
        }
      NewDiagramInsert(diagramname, url, tx);
    }

    /// <summary>
    /// The url argument is passed on during recursion, but the insert uses the urlDiagram and
    /// diagramAttrValue fields.
    /// </summary>
    private void NewDiagramInsert(string diagramname, string url) {
      if (GetActiveTextControl().TextFields.GetItem() == null) {
        if (!basicView) {
          InsertNewLine(1);
          fieldFormatter.InsertFormattedText(diagramname, urlDiagram, diagramAttrValue);
        }
        else {
          InsertNewLine(1);
          fieldFormatter.InsertFormattedText(diagramname, urlDiagram, diagramAttrValue);
        }
      }
      else {
        NewLinePos();
        NewDiagramInsert(diagramname, url);
      }
    }

    /// <summary>
    /// Uses NewLinePos(true, tx) to move the caret out of a field in tx before writing the break
    /// and inserting the diagram.
    /// </summary>
    private void NewDiagramInsert(string diagramname, string url, TextControl tx) {
      if (tx.TextFields.GetItem() == null) {
        tx.Selection.Length = 0;
        tx.Selection.Text = "\r\n"; //vbcrlf
        fieldFormatter.InsertFormattedText(diagramname, urlDiagram, diagramAttrValue);
      }
      else {
        NewLinePos(true, tx);
        NewDiagramInsert(diagramname, url, tx);
      }
    }

    /// <summary>
    /// Adds handlers to the frmEditDiagram instance, then opens its name form with this form as
    /// owner.
    /// </summary>
    private void CreateDiagram() {
      frmEditDiagram.Instance.NewDiagramNameCreated += new DiagramFormHandler(frmDiagram_NewNameCreated);
      frmEditDiagram.Instance.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
      frmEditDiagram.Instance.OpenPfNameForm(this);
    }

    /// <summary>
    /// Uses the launcher's last active id while the launcher is visible, and the current diagram
    /// field's id otherwise. Nothing is deleted unless the id is non-empty, the launcher has a form
    /// for it, and the user answers Yes, with No as the default. A cut copies the diagram first.
    /// The launcher entry and the field are then removed, and the selected text is cleared.
    /// </summary>
    private void DeleteDiagram(bool cut = false) {
      TextField tf = null;
      string id = launcher.IsPfVisible() ? launcher.GetLastActiveId() : diagramField.GetTextFieldId();

      if (id.Length > 0) {
        Form frmPf = launcher.GetActiveForm(id);
        if (frmPf != null) {
          string delMsg = cut ? Id.TRIZ.Shell.Properties.Resources.pfCut : Id.TRIZ.Shell.Properties.Resources.pfDelete;
          DialogResult dlgResult;
          // A temporary topmost owner keeps the question above other windows and is disposed right
          // after the answer.
          Form f = new Form();
          f.TopMost = true;
          dlgResult = MessageBox.Show(f, Id.TRIZ.Shell.Properties.Resources.pfDelQustion1 + delMsg + " [" + launcher.GetPfName(id) + "] " + Id.TRIZ.Shell.Properties.Resources.pfDelQustion2, idProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
          f.Dispose();

          if (dlgResult == DialogResult.Yes) {
            if (cut) {
              CopyDiagram();
            }
            tf = GetTextFieldById(id, BaseTextField.TextFieldType.Diagram.ToString().ToLower());
          }
        }
      }
      if (tf != null) {
        // TextField.Start is one-based and Selection.Start zero-based, so the selection begins at
        // the field's first character and spans its text length.
        GetActiveTextControl().Selection.Start = tf.Start - 1;
        GetActiveTextControl().Selection.Length = tf.Text.Length;

        launcher.Remove(id);
        GetActiveTextControl().TextFields.Remove(tf);
        GetActiveTextControl().Selection.Text = "";
        if (!basicView) {
          RefreshNavigatorList();
        }
      }
    }
    /// <summary>
    /// Same steps as the other overload, but sets cancel to false only when the user confirms. On
    /// any other path cancel keeps the caller's value.
    /// </summary>
    private void DeleteDiagram(ref bool cancel, bool cut = false) {
      TextField tf = null;
      string id = launcher.IsPfVisible() ? launcher.GetLastActiveId() : diagramField.GetTextFieldId();

      if (id.Length > 0) {
        Form frmPf = launcher.GetActiveForm(id);
        if (frmPf != null) {
          string delMsg = cut ? Id.TRIZ.Shell.Properties.Resources.pfCut : Id.TRIZ.Shell.Properties.Resources.pfDelete;
          DialogResult dlgResult;
          Form f = new Form();
          f.TopMost = true;
          dlgResult = MessageBox.Show(f, Id.TRIZ.Shell.Properties.Resources.pfDelQustion1 + delMsg + " [" + launcher.GetPfName(id) + "] " + Id.TRIZ.Shell.Properties.Resources.pfDelQustion2, idProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
          f.Dispose();

          if (dlgResult == DialogResult.Yes) {
            if (cut) {
              CopyDiagram();
            }
            tf = GetTextFieldById(id, BaseTextField.TextFieldType.Diagram.ToString().ToLower());
            cancel = false;
          }
        }
      }
      if (tf != null) {
        GetActiveTextControl().Selection.Start = tf.Start - 1;
        GetActiveTextControl().Selection.Length = tf.Text.Length;

        launcher.Remove(id);
        GetActiveTextControl().TextFields.Remove(tf);
        GetActiveTextControl().Selection.Text = "";
            if (!basicView)
            {
                RefreshNavigatorList();
            }
      }
    }


    /// <summary>
    /// Works on the given tx and asks through TopMostMessageBox without setting a default button.
    /// After the removal it refreshes nav directly instead of calling RefreshNavigatorList.
    /// </summary>
    private void DeleteDiagram(TextControl tx, bool cut = false) {
      TextField tf = null;
      string id = launcher.IsPfVisible() ? launcher.GetLastActiveId() : diagramField.GetTextFieldId();

      if (id.Length > 0) {
        Form frmPf = launcher.GetActiveForm(id);
        if (frmPf != null) {
          string delMsg = cut ? Id.TRIZ.Shell.Properties.Resources.pfCut : Id.TRIZ.Shell.Properties.Resources.pfDelete;
          DialogResult dlgResult;

          dlgResult = TopMostMessageBox.Show(Id.TRIZ.Shell.Properties.Resources.pfDelQustion1 + delMsg + " [" + launcher.GetPfName(id) + "] " + Id.TRIZ.Shell.Properties.Resources.pfDelQustion2, idProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

          if (dlgResult == DialogResult.Yes) {
            if (cut) {
              CopyDiagram();
            }
            tf = GetTextFieldById(id, BaseTextField.TextFieldType.Diagram.ToString().ToLower(), tx);
          }
        }
      }
      if (tf != null) {
        tx.Selection.Start = tf.Start - 1;
        tx.Selection.Length = tf.Text.Length;

        launcher.Remove(id);
        tx.TextFields.Remove(tf);
        tx.Selection.Text = "";
                if (!basicView)
                {
                    nav.Refresh();
                }
      }
    }
    #endregion   

    #region Text Fields Methods    

    /// <summary>
    /// Returns the first field in tx whose id matches, of any type, or null when none matches.
    /// </summary>
    private TextField GetTextFieldById(string id, TextControl tx) {
      TextField tf = null;
      foreach (TextField f in tx.TextFields) {
        if (BaseTextField.GetTextFieldAttrValue(f, "id") == id) {
          tf = f;
          break;
        }
      }
      return tf;
    }

    /// <summary>
    /// Type is compared with the lowercase enum name, for example "topic" or "diagram", so callers
    /// must pass it in lowercase.
    /// </summary>
    private TextField GetTextFieldById(string id, string type) {
      TextField tf = null;
      foreach (TextField f in GetActiveTextControl().TextFields) {
        if (BaseTextField.GetTextFieldAttrValue(f, "type") == type) {
          if (BaseTextField.GetTextFieldAttrValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    /// <summary>
    /// Same type and id scan as the overload above, but over the given tx instead of the active
    /// control.
    /// </summary>
    private TextField GetTextFieldById(string id, string type, TextControl tx) {
      TextField tf = null;
      foreach (TextField f in tx.TextFields) {
        if (BaseTextField.GetTextFieldAttrValue(f, "type") == type) {
          if (BaseTextField.GetTextFieldAttrValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }
    #endregion

    #region inner forms method

    /// <summary>
    /// Reads attributes through diagramField and matches only fields of the lowercase diagram type;
    /// returns the first match or null.
    /// </summary>
    private TextField GetDiagramFieldById(string id) {
      TextField tf = null;
      foreach (TextField f in GetActiveTextControl().TextFields) {
        if (diagramField.GetTextFieldAttribValue(f, "type") == BaseTextField.TextFieldType.Diagram.ToString().ToLower()) {
          if (diagramField.GetTextFieldAttribValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    private TextField GetDiagramFieldById(string id, TextControl tx) {
      TextField tf = null;
      foreach (TextField f in tx.TextFields) {
        if (diagramField.GetTextFieldAttribValue(f, "type") == BaseTextField.TextFieldType.Diagram.ToString().ToLower()) {
          if (diagramField.GetTextFieldAttribValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    /// <summary>
    /// Reads attributes through isqf and matches only fields of the topic type, in the active
    /// control or in the given tx.
    /// </summary>
    private TextField GetIsqFieldById(string id) {
      TextField tf = null;
      foreach (TextField f in GetActiveTextControl().TextFields) {
        if (isqf.GetTextFieldAttribValue(f, "type") == BaseTextField.TextFieldType.Topic.ToString().ToLower()) {
          if (isqf.GetTextFieldAttribValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    private TextField GetIsqFieldById(string id, TextControl tx) {
      TextField tf = null;
      foreach (TextField f in tx.TextFields) {
        if (isqf.GetTextFieldAttribValue(f, "type") == BaseTextField.TextFieldType.Topic.ToString().ToLower()) {
          if (isqf.GetTextFieldAttribValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    /// <summary>
    /// Matches fields of the idea type through isqf; returns the first match or null.
    /// </summary>
    private TextField GetIdeaFieldById(string id) {
      TextField tf = null;
      foreach (TextField f in GetActiveTextControl().TextFields) {
        if (isqf.GetTextFieldAttribValue(f, "type") == BaseTextField.TextFieldType.Idea.ToString().ToLower()) {
          if (isqf.GetTextFieldAttribValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    private TextField GetIdeaFieldById(string id, TextControl tx) {
      TextField tf = null;
      foreach (TextField f in tx.TextFields) {
        if (isqf.GetTextFieldAttribValue(f, "type") == BaseTextField.TextFieldType.Idea.ToString().ToLower()) {
          if (isqf.GetTextFieldAttribValue(f, "id") == id) {
            tf = f;
            break;
          }
        }
      }
      return tf;
    }

    /// <summary>
    /// Shows the launcher for the current diagram field's id, and reports any exception's message
    /// in a topmost warning box.
    /// </summary>
    private void OpenDiagram() {

      try {


        launcher.Show(diagramField.GetTextFieldId());
      }
      catch (Exception ex) {

        TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

      }

    }


    #endregion
  }
}
