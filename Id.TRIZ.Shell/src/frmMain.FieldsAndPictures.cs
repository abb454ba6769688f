/*
 * Handles the main form's commands for diagram and topic fields, embedded pictures, options, the
 * heading navigator and report export. Diagram commands find their target in one of two ways. If
 * the launcher's diagram window is visible they use its last active id; otherwise they use the
 * text field at the caret, then pass the id to the launcher or the rename form. Field helpers read
 * the "type" and "id" attributes through BaseTextField. Picture commands number every image before
 * the viewer opens and put the document's dirty flag back when it returns. Many operations come in
 * pairs: one works on GetActiveTextControl(), the other on a TextControl passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Xml;

using TXTextControl;

using Id.Core.HelpContext;
using Id.Core.ImageViewer;
using Id.Core.IdObjects;
using Id.Core.BaseTextField;
using Id.Core.ColorPicker;
using Keyoti.RapidSpell;
using Id.Core.IsqTextField;
using Id.Core.IdeaTextField;
using Id.Core.HtmlEventHandler;
using Id.TRIZ.Ideas;
using Id.Core.LiteBrowser;

using Newtonsoft.Json;

namespace Id.TRIZ.Shell
{
  public partial class frmMain : RibbonForm, IMessageFilter
  {
    #region diagram menu operations

    /// <summary>
    /// Custom menu item open diagram command
    /// </summary>
    /// <param name="tx"></param>
    private void OpenDiagram(TextControl tx)
    {
      // Any exception raised while the launcher shows the diagram is reported in a top-most
      // warning box, so it does not reach the menu handler.
      try
      {
        // The diagram id comes from diagramField's own GetTextFieldId overload that takes no
        // field.
        launcher.Show(diagramField.GetTextFieldId());
      }
      catch (Exception ex)
      {
        Id.Core.IdObjects.TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Custom menu item rename diagram command
    /// </summary>
    private void RenameDiagram()
    {
      string pfName = string.Empty;
      string id = string.Empty;
      TextField tf = null;
      // Both handlers are attached to the shared frmEditDiagram.Instance before the form can open,
      // so its rename result and help requests come back to this form.
      frmEditDiagram.Instance.EditDiagramNameCreated += new DiagramFormHandler(frmDiagram_EditNameCreated);
      frmEditDiagram.Instance.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);

      // A visible diagram window takes priority as the source of the target. Only when it is
      // hidden is the field under the caret used.
      if (launcher.IsPfVisible())
      {
        id = launcher.GetLastActiveId();
        // An empty last active id leaves pfName empty, so the rename form is not opened.
        if (id.Length > 0)
        {
          pfName = launcher.GetPfName(id);
        }
      }
      else
      {
        tf = GetActiveTextControl().TextFields.GetItem();
        // GetItem gives null when the caret is not in a field. pfName then stays empty and the
        // method ends without opening anything.
        if (tf != null)
        {
          pfName = diagramField.GetPfName(tf);
          id = diagramField.GetTextFieldId(tf);
        }
      }

      // The rename form opens only when a name was found and the form is not already showing, so a
      // second request while it is open does nothing.
      if (pfName.Length > 0)
      {
        if (!frmEditDiagram.Instance.Visible)
        {
          frmEditDiagram.Instance.OpenPfNameForm(pfName, id, this);
        }
      }
    }



    /// <summary>
    /// Custom menu item rename diagram command
    /// </summary>
    private void RenameDiagram(TextControl tx)
    {
      string pfName = string.Empty;
      string id = string.Empty;
      TextField tf = null;
      frmEditDiagram.Instance.EditDiagramNameCreated += new DiagramFormHandler(frmDiagram_EditNameCreated);
      frmEditDiagram.Instance.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);

      if (launcher.IsPfVisible())
      {
        id = launcher.GetLastActiveId();
        if (id.Length > 0)
        {
          pfName = launcher.GetPfName(id);
        }
      }
      else
      {
        // Same lookup as the parameterless overload, but the field is taken from the control
        // passed in rather than from the active one.
        tf = tx.TextFields.GetItem();
        if (tf != null)
        {
          pfName = this.diagramField.GetPfName(tf);
          id = this.diagramField.GetTextFieldId(tf);
        }
      }

      if (pfName.Length > 0)
      {
        if (!frmEditDiagram.Instance.Visible)
        {
          frmEditDiagram.Instance.OpenPfNameForm(pfName, id, this);
        }
      }
    }
    #endregion

    #region service function

    /// <summary>
    /// Get fields list by type
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private Dictionary<string, string> GetFieldsByType(string type)
    {
      // The result maps each field's "id" attribute to its text. Key "0", labelled with the
      // submitAny resource, is added first so callers always get an "any" entry.
      Dictionary<string, string> fields = new Dictionary<string, string>();
      try
      {
        fields.Add("0", Properties.Resources.submitAny);
        foreach (TextField tf in GetActiveTextControl().TextFields)
        {
          if (BaseTextField.GetTextFieldAttrValue(tf, "type") == type)
          {
            string id = BaseTextField.GetTextFieldAttrValue(tf, "id");
            string value = tf.Text;
            // Dictionary.Add throws on a repeated key, which sends control to the catch. For
            // example, two topic fields both with id "3", or one with id "0", end the scan.
            fields.Add(id, value);
          }
        }
      }
      catch (Exception)
      {
        // On any failure the partly filled map is thrown away and only the "0" entry is returned.
        // Callers therefore get either the full list or just the "any" choice, never a partial
        // list.
        if (fields.Count > 0)
        {
          fields.Clear();
          fields.Add("0", Properties.Resources.submitAny);
        }
      }
      return fields;
    }

    /// <summary>
    /// Get local text field type 
    /// </summary>
    /// <param name="tf"></param>
    /// <returns></returns>
    private string GetTextFieldType(TextField tf)
    {
      // A null field yields an empty string, which matches no TextFieldType name.
      string tfType = string.Empty;
      if (tf != null)
      {
        // The reader is built over the active text control, and it resolves the type of the field
        // passed in.
        BaseTextField fieldReader = new BaseTextField(GetActiveTextControl());
        tfType = fieldReader.GetTextFieldType(tf);

      }

      return tfType;
    }

    /// <summary>
    /// Same as the overload above, but the reader is built over the given control.
    /// </summary>
    private string GetTextFieldType(TextField tf, TextControl tx)
    {
      string tfType = string.Empty;
      if (tf != null)
      {
        BaseTextField fieldReader = new BaseTextField(tx);
        tfType = fieldReader.GetTextFieldType(tf);

      }

      return tfType;
    }

    /// <summary>
    /// Reads the type of the field at the caret of the active control, or returns an empty string
    /// if there is none.
    /// </summary>
    private string GetTextFieldType()
    {
      string tfType = string.Empty;
      TextField tf = GetActiveTextControl().TextFields.GetItem();
      if (tf != null)
      {
        BaseTextField fieldReader = new BaseTextField(GetActiveTextControl());
        tfType = fieldReader.GetTextFieldType(tf);

      }

      return tfType;
    }

    /// <summary>
    /// Reads the type of the field at the caret of the given control, or returns an empty string if
    /// there is none.
    /// </summary>
    private string GetTextFieldType(TextControl tx)
    {
      string tfType = string.Empty;
      TextField tf = tx.TextFields.GetItem();
      if (tf != null)
      {
        BaseTextField fieldReader = new BaseTextField(tx);
        tfType = fieldReader.GetTextFieldType(tf);

      }

      return tfType;
    }

    /// <summary>
    /// Get list of id for readonly text fields 
    /// </summary>
    /// <returns></returns>
    private List<string> GetProtectedTextFieldsID(TextControl tx)
    {
      // Collects the "id" attribute of every field whose Editable is false, in collection order.
      // Repeated ids are kept.
      List<string> fields = new List<string>();
      foreach (TextField tf in tx.TextFields)
      {
        if (!tf.Editable)
        {
          string id = BaseTextField.GetTextFieldAttrValue(tf, "id");
          fields.Add(id);
        }
      }
      return fields;
    }

    /// <summary>
    /// Get list of id for text fields 
    /// </summary>
    /// <returns></returns>
    private List<string> GetTextFieldsID(TextControl tx)
    {
      // Collects the "id" attribute of every field in the control, editable or not, in collection
      // order.
      List<string> fields = new List<string>();
      foreach (TextField tf in tx.TextFields)
      {
        string id = BaseTextField.GetTextFieldAttrValue(tf, "id");
        fields.Add(id);
      }
      return fields;
    }
    #endregion


    #region event handler functions for the context menu strip



    /// <summary>
    /// Event handler for diagram ContextMenuStrip Open 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void openToolStripMenuDiagram_Click(object sender, EventArgs e)
    {
      OpenDiagram();
    }

    /// <summary>
    ///  Event handler for diagram ContextMenuStrip Rename 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void renameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      RenameDiagram();
    }

    #region undo/redo function
    private void ContextMenu_Text_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      // Both submenus are disabled whenever the text context menu closes, so each time it opens
      // they start disabled.
      ContextMenu_Text_Diagram.Enabled = false;
      ContextMenu_Text_Topic.Enabled = false;
    }
    #endregion

    #region cut/paste
    /// <summary>
    /// Event handler for context menu delete diagram 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Deletion is attempted only when the field at the caret has the lower-case name of the
      // diagram type. Any other field, or none, ignores the command.
      string tfType = GetTextFieldType();
      if (tfType == BaseTextField.TextFieldType.diagram.ToString().ToLower())
      {
        // cancel starts as true and DeleteDiagram may clear it through the ref. The topic is saved
        // in basic view only when the delete was not cancelled.
        bool cancel = true;
        DeleteDiagram(ref cancel, false);
        if (!cancel)
        {
          if (basicView)
          {
            SaveOneTopic();
          }
        }
      }
    }

    private void cutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bool cut = true;
      // Unlike delete, the cut path has no cancel flag, so in basic view the topic is saved after
      // every call.
      DeleteDiagram(cut);
      if (basicView)
      {
        SaveOneTopic();
      }
    }
    #endregion

    #endregion

    #region File operations
    /// <summary>
    /// New operator
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsNew_Click(object sender, EventArgs e)
    {
      CreateDiagram();

    }

    /// <summary>
    /// Open operator
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsOpen_Click(object sender, EventArgs e)
    {
      try
      {
        using (OpenFileDialog fd = new OpenFileDialog())
        {
          // The filter is the localized description followed by "|*.prb", so the dialog lists only
          // .prb files.
          fd.Filter = Properties.Resources.dlgPfFilter + "|*.prb";
          fd.Title = Properties.Resources.dlgPfCaption;
          fd.DefaultExt = "prb";
          if (fd.ShowDialog() == DialogResult.OK)
          {
            // InsertPf catches its own exceptions and reports the outcome through its bool result.
            // The catch below handles failures of the dialog itself.
            InsertPf(fd.FileName);
          }
        }
      }
      catch (Exception ex)
      {
        Id.Core.IdObjects.TopMostMessageBox.Show(ex.Message, Properties.Resources.msgErrDgrLoadCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns>Default ANSI code page</returns>
    private int GetCharSet()
    {
      // Encoding.Default gives the system's ANSI encoding on .NET Framework, so this returns its
      // code page number, for example 1252 on a Western European system.
      return Encoding.Default.WindowsCodePage;
    }

    /// <summary>
    /// Insert diagram into doc
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private bool InsertPf(string fileName)
    {
      bool res = false;
      string id = string.Empty;
      string text = string.Empty;
      try
      {
        // The file is parsed as XML before any diagram is created, so a file that is not
        // well-formed XML fails here without calling NewDiagram.
        System.Xml.XmlDocument diag = new System.Xml.XmlDocument();
        text = File.ReadAllText(fileName, Encoding.Default);
        diag.LoadXml(text);
        // The new diagram is named after the file without its extension; for example,
        // "C:\work\plan.prb" gives "plan".
        NewDiagram(Path.GetFileNameWithoutExtension(fileName), this.urlDiagramFuncModeling);
        // The field at the caret after NewDiagram is taken as the new diagram. Its type is checked
        // before the content is loaded into it.
        TextField tf = GetActiveTextControl().TextFields.GetItem();
        if (GetTextFieldType(tf) == BaseTextField.TextFieldType.diagram.ToString().ToLower())
        {
          id = diagramField.GetTextFieldId(tf);
          if (id.Length > 0)
          {
            // The launcher receives the parsed document's InnerXml under the field's id. Only
            // after that does the method report success.
            launcher.SetContent(diag.InnerXml, id);
            res = true;
            if (basicView)
            {
              SaveOneTopic();
            }
          }
        }
      }


      catch (Exception)
      {
        // Any failure in reading, parsing, inserting or loading returns false, and the exception
        // is not shown.
        res = false;
      }


      return res;
    }

    /// <summary>
    /// Insert diagram into doc
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private bool InsertPf(string fileName, TextControl tx)
    {
      bool res = false;
      string id = string.Empty;
      string text = string.Empty;
      try
      {
        System.Xml.XmlDocument diag = new System.Xml.XmlDocument();
        text = File.ReadAllText(fileName, Encoding.Default);
        diag.LoadXml(text);
        // Same sequence as the overload above, but the diagram is inserted into the given control
        // and the field is read from it.
        NewDiagram(Path.GetFileNameWithoutExtension(fileName), this.urlDiagramFuncModeling, tx);
        TextField tf = tx.TextFields.GetItem();
        // The type check uses the single-argument GetTextFieldType, whose reader is built over the
        // active control.
        if (GetTextFieldType(tf) == BaseTextField.TextFieldType.diagram.ToString().ToLower())
        {
          id = diagramField.GetTextFieldId(tf);
          if (id.Length > 0)
          {
            launcher.SetContent(diag.InnerXml, id);
            res = true;
            if (basicView)
            {
              SaveOneTopic();
            }
          }
        }
      }


      catch (Exception)
      {
        res = false;
      }


      return res;
    }




    #endregion

    #region Initialization COLOR PICKER
    private void InitColorPicker()
    {
      // Localizes the color picker and routes its help requests to the form's shared help handler.
      colorPicker1.Localize();
      colorPicker1.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
    }
    #endregion

    #region IdeaList operations
    private void OpenIdealist()
    {
      try
      {
        // HideSelection is saved and turned off so the selected text stays highlighted while the
        // idea list form is in front. It is restored after ShowForm.
        bool _hideSelection = GetActiveTextControl().HideSelection;
        GetActiveTextControl().HideSelection = false;

        if (GetActiveTextControl().Selection.Length > 0)
        {
          // When the selection ends with a paragraph mark, its length is cut by exactly one
          // character, which drops that mark.
          if (GetActiveTextControl().Selection.Text.EndsWith("\r\n"))
          {
            int count = GetActiveTextControl().Selection.Length;
            GetActiveTextControl().Selection.Length = count - 1;
          }
        }

        // Display options, location and size come from the form's settings fields and are set
        // before ShowForm so the list opens with them.
        ideas.ShowOpenSave = ideaSaveOpen;
        ideas.ShowCreated = ideaCreated;
        ideas.ShowRate = ideaRate;
        ideas.ShowCheck = ideaCheck;
        ideas.FormLocation = locationIdeas;
        ideas.FormSize = ideaListSize;

        ideas.ShowForm(this);
        // Spelling is assigned only after ShowForm has run.
        ideas.Spelling = spelling;
        GetActiveTextControl().HideSelection = _hideSelection;
      }
      catch (Exception ex)
      {
        Id.Core.IdObjects.TopMostMessageBox.Show(ex.Message, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    #endregion

    #region report
    /// <summary>
    /// 
    /// </summary>
    /// <param name="txsource"></param>
    /// <returns></returns>
    private string AddFooter(TextControl txsource)
    {
      // Returns the whole document as RTF with the reportFooter string appended to the end of that
      // RTF text. On failure it returns an empty string.
      string retRtf = string.Empty;
      try
      {
        // Reports progress step 2 with the RTF conversion message before the save starts.
        UpdateProcessForm(Properties.Resources.exportConvertRTF, 2);
        txsource.Save(out retRtf, StringStreamType.RichTextFormat);
        retRtf += reportFooter;
      }
      catch (Exception ex)
      {

        string msgEx = "";
        string resEx = "";
        // The result is reset so callers receive an empty string rather than partial RTF.
        retRtf = "";
        // This reads the exception code of the failure and shows it in the caption. For the
        // one code tested below, the big-file resource text replaces the exception message.
        int errorCode = ex.HResult;
        if (errorCode == -532459699)
        {
          resEx = Properties.Resources.msgErrBigFile;
        }
        msgEx = (resEx != "") ? resEx : ex.Message;
        // The caption joins the product name and the numeric HResult with a colon, for example
        // "Name:-2146233088", so the code is visible to the user.
        Id.Core.IdObjects.TopMostMessageBox.Show(msgEx, idProductName + ":" + errorCode, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return retRtf;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="Rtf"></param>
    /// <param name="target"></param>
    /// <param name="source"></param>
    private void SaveReportFromRtf(string Rtf, string target, [Optional]string source)
    {
      // textControl3 serves as a scratch buffer: it is emptied so the report contains only the
      // given RTF.
      textControl3.SelectAll();
      textControl3.Clear();
      textControl3.Selection.Start = 0;
      // The RTF is loaded at position 0 through the selection, so it replaces the now empty
      // content.
      textControl3.Selection.Load(Rtf, StringStreamType.RichTextFormat);
      textControl3.Selection.Start = 0;
      textControl3.SelectAll();
      // Underlining is removed from all loaded text before the report is saved.
      textControl3.Selection.Underline = FontUnderlineStyle.None;
      // All text fields are removed, with true passed so their text stays in the document.
      // SaveReport then receives the buffer with no field markup.
      textControl3.TextFields.Clear(true);
      SaveReport(textControl3, target, source);
    }
    #endregion

    #region event handler functions for the toolstripTopics menu

    private void toolStripTopics_DropDownClosed(object sender, EventArgs e)
    {
    }
    #endregion

    #region event functions Navigator


    private void toolStripMenuItem4_Click(object sender, EventArgs e)
    {
      // The navigator menu item opens the same heading navigator as the other navigator commands.
      ShowNavigatorForm();
    }
    #endregion

    #region  event Test


    private void toolStripTest_Click(object sender, EventArgs e)
    {
      if (launcher != null)
      {
        Id.Core.IdObjects.IdObj.PfCollection collection = launcher.GetPfCollection();
        foreach (Id.Core.IdObjects.IdObj.Pf pf in collection)
        {
        }
      }
    }

    #endregion

    #region event handler Options

    /// <summary>
    /// Options open event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      using (frmOptions f = new frmOptions(language))
      {
        string header = string.Empty;
        // The header template is loaded into textControl2 as RTF and saved again as plain text,
        // which gives the header's visible text without formatting.
        textControl2.Text = string.Empty;
        textControl2.Load(rtfTemplates["header"], StringStreamType.RichTextFormat);
        textControl2.SelectAll();
        textControl2.Save(out header, StringStreamType.PlainText);
        // Line breaks are removed, so a two-line header "Title\r\nSub" reaches the dialog as
        // "TitleSub".
        f.Headers = header.Replace("\r\n", "");
        f.MaxFiles = maxFiles;
        f.IdeaTitle = ideaTitle;
        f.ShowSave = ideaSaveOpen;
        f.ShowCreated = ideaCreated;
        f.ShowRate = ideaRate;
        f.ShowCheck = ideaCheck;
        f.IdeaTitleInsert = ideaTitleInsert;
        f.ShowContextBar = showContextBar;
        f.Languages = languages;
        f.Language = language;
        // Changes come back only through f_OptionsSaved, which copies the event's values into the
        // form's settings fields.
        f.OptionsSaved += new frmOptions.OptionSaveHandler(f_OptionsSaved);
        f.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);

        // The dialog gets new pairs built from the current submit targets, not the fields
        // themselves.
        f.TopicTargetDgr = new KeyValuePair<string, string>(submitTargetDgr.Key, submitTargetDgr.Value);
        f.TopicTargetIdea = new KeyValuePair<string, string>(submitTargetIdea.Key, submitTargetIdea.Value);
        f.TopicTargetDir = new KeyValuePair<string, string>(submitTargetDir.Key, submitTargetDir.Value);

        // The topic list includes the "0" entry from GetFieldsByType, so "any" can be chosen as a
        // target.
        f.Topics = GetFieldsByType(BaseTextField.TextFieldType.topic.ToString().ToLower());
        // The dialog is modal and the using block disposes it once it closes.
        f.ShowDialog();
      }
    }

    /// <summary>
    /// OptionsSaveEvent
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void f_OptionsSaved(object sender, OptionsSaveEventArgs e)
    {
      // Each setting from the dialog overwrites the form's field. Later idea list openings and
      // dialogs read these fields.
      maxFiles = e.MaxFiles;
      ideaSaveOpen = e.ShowSave;
      ideaCreated = e.ShowCreated;
      ideaRate = e.ShowRate;
      ideaCheck = e.ShowCheck;
      ideaTitleInsert = e.IdeaTitleInsert;
      showContextBar = e.ShowContextBar;
      language = e.Language;

      submitTargetDgr = new KeyValuePair<string, string>(e.TopicTargetDgr.Key, e.TopicTargetDgr.Value);
      submitTargetIdea = new KeyValuePair<string, string>(e.TopicTargetIdea.Key, e.TopicTargetIdea.Value);
      submitTargetDir = new KeyValuePair<string, string>(e.TopicTargetDir.Key, e.TopicTargetDir.Value);

      // The ribbon is restyled only when the style actually changed, which avoids redrawing on
      // every save.
      if (style != e.Style)
      {
        style = e.Style;
        SetRibbonStyle();
      }

      // An open idea list is updated in place with the new display flags. If it is not open,
      // OpenIdealist applies them the next time it opens.
      if (FindOpenForms("IdeaListForm"))
      {
        ideas.UpdateForm(ideaCreated, ideaRate, ideaCheck);
      }


    }

    /// <summary>
    /// Check if open selected form
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private bool FindOpenForms(string name)
    {
      // Matches on Form.Name against every open form of the application and stops at the first
      // match.
      bool found = false;
      foreach (Form f in Application.OpenForms)
      {
        if (f.Name == name)
        {
          found = true;
          break;
        }
      }

      return found;
    }

    private bool FindOpenForms(string name, ref Form fm)
    {
      // On a match fm is set to that form. With no match fm keeps whatever value the caller passed
      // in.
      bool found = false;
      foreach (Form f in Application.OpenForms)
      {
        if (f.Name == name)
        {
          found = true;
          fm = f;
          break;
        }
      }

      return found;
    }

    private Form GetOpenForm(string name)
    {
      // Returns the first open form whose Name equals name, or null if none does.
      Form fm = null;
      foreach (Form f in Application.OpenForms)
      {
        if (f.Name == name)
        {
          fm = f;
          break;
        }
      }

      return fm;
    }

    #endregion

    #region navigator operations

    private void ShowNavigatorForm()
    {

      try
      {
        // An empty heading list shows a warning instead of the navigator. Otherwise the tree is
        // rebuilt first so the navigator shows the current headings.
        if (nav.Headings.Count > 0)
        {
          nav.RefreshHeadingTree();
          nav.ShowNavigator(nav.HeadingsXML, this);
        }
        else
        {
          Id.Core.IdObjects.TopMostMessageBox.Show(Properties.Resources.msgNavNotFound, "Navigator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
      catch (Exception ex)
      {
        Id.Core.IdObjects.TopMostMessageBox.Show(ex.Message, Properties.Resources.msgNavCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void RefreshNavigatorList()
    {
      // The combo box is unbound before the navigator refreshes its list and rebound afterwards,
      // so it never stays bound to the list while the list is rebuilt.
      ClearBindigHeadings();
      nav.RefreshHeadingList();
      SetBindingHeadings();
    }

    private void ClearBindigHeadings()
    {
      // Clears the headings binding source and removes the combo box's data source, items and
      // bindings so it can be bound again from scratch.
      bsHeadings.Clear();
      toolStripTopics.ComboBox.DataSource = null;
      toolStripTopics.ComboBox.Items.Clear();
      toolStripTopics.ComboBox.DataBindings.Clear();
    }

    private void SetBindingHeadings()
    {
      try
      {
        // The SelectedIndexChanged handler is removed while the data source is replaced and index
        // 0 is selected. Those changes therefore do not run the topic selection logic; the handler
        // is attached again at the end.
        toolStripTopics.SelectedIndexChanged -= new System.EventHandler(this.toolStripTopics_SelectedIndexChanged);
        bsHeadings.DataSource = nav.Headings;
        // The combo box binds to a fresh BindingSource over HeadingsEx. It shows each entry's
        // Value and uses its Key as the selected value.
        bsHeadingsEx = new BindingSource(nav.HeadingsEx, null);
        toolStripTopics.ComboBox.DataSource = bsHeadingsEx;
        toolStripTopics.ComboBox.DisplayMember = "Value";
        toolStripTopics.ComboBox.ValueMember = "Key";
        // Any exception during binding is ignored by the empty catch.
        toolStripTopics.ComboBox.SelectedIndex = 0;
        toolStripTopics.SelectedIndexChanged += new System.EventHandler(this.toolStripTopics_SelectedIndexChanged);
      }
      catch (Exception)
      {

      }
    }

    #endregion

    #region operations with pictures

    private string GetTmpName()
    {
      string name = string.Empty;
      Random r = new Random();
      // The name joins the user name, "~ipsx" and a random number below the current millisecond.
      // At millisecond 250 the number is 0 to 249; at millisecond 0, Next(0) returns 0.
      name = Environment.UserName + "~ipsx" + r.Next(DateTime.Now.Millisecond).ToString();
      return name;
    }

    private void SetImagesId()
    {
      // The shared pictures list is rebuilt on each call and set to null again at the end, so it
      // holds data only while this method runs.
      pictures = null;
      pictures = new List<MyPic>(128);
      foreach (TXTextControl.Image picture in GetActiveTextControl().Images)
      {
        // Each image is recorded by its text position with a provisional Id of 0.
        MyPic p = new MyPic(picture.TextPosition);
        p.Id = 0;
        pictures.Add(p);
      }
      // After sorting with MyPic's own ordering, the images get IDs 1, 2, 3 and so on in that
      // order. Three images therefore end up numbered 1 to 3.
      pictures.Sort();
      int numPic = 1;
      foreach (MyPic pic in pictures)
      {
        SetPictureId(pic.TextPos, numPic);
        numPic++;
      }
      // Reports progress step 2 with the image-processing message once all IDs are set.
      UpdateProcessForm(Properties.Resources.msgProcImg, 2);
      pictures = null;

    }

    private void SetImagesId(TextControl tx)
    {
      // Same numbering as the overload above, but over the images of the given control.
      pictures = null;
      pictures = new List<MyPic>(128);
      foreach (TXTextControl.Image picture in tx.Images)
      {
        MyPic p = new MyPic(picture.TextPosition);
        p.Id = 0;
        pictures.Add(p);
      }
      pictures.Sort();
      int numPic = 1;
      foreach (MyPic pic in pictures)
      {
        SetPictureId(pic.TextPos, numPic, tx);
        numPic++;
      }
      UpdateProcessForm(Properties.Resources.msgProcImg, 2);
      pictures = null;

    }

    private void DeleteTmpFolder()
    {
      // Deletes the temporary image folder with everything in it, and only if it exists.
      if (Directory.Exists(tmpImageFolder))
      {
        DirectoryInfo di = new DirectoryInfo(tmpImageFolder);
        di.Delete(true);
      }
    }

    private void DeleteTmpFile()
    {
      // The path is tmpRoot, tmpName and ".rtf" joined with no separator added, so tmpRoot must
      // already end with a directory separator.
      if (File.Exists(tmpRoot + tmpName + ".rtf"))
      {
        FileInfo di = new FileInfo(tmpRoot + tmpName + ".rtf");
        di.Delete();
      }
    }


    private bool CheckImages()
    {
      bool res = false;
      // With no images, the user gets an information message and false is returned, so the viewer
      // is never shown.
      if (GetActiveTextControl().Images.Count > 0)
      {
        frmProcEx.ShowProcesScreen();
        // The calling thread sleeps 100 ms after showing the progress screen and before setting
        // its message.
        Thread.Sleep(100);
        frmProcEx.UpdateForm(Properties.Resources.msgProcImg);


        // The viewer and its four event subscriptions are created only when viewer is null.
        // OpenPictureViewer sets it back to null, so each viewing builds a new viewer.
        if (viewer == null)
        {
          viewer = new ImageViewer(GetActiveTextControl(), tmpRoot + tmpName);
          viewer.ImageVieverSelected += new ImageViewerEventHandler(viewer_ImageVieverSelected);
          viewer.ImageViewerLoaded += new EventHandler(viewer_ImageViewerLoaded);
          viewer.ImageViewerFormClosed += new EventHandler(viewer_ImageViewerFormClosed);
          viewer.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
        }
        // Images are renumbered on every check, so IDs passed to the viewer match the current
        // document order.
        SetImagesId();
        UpdateProcessForm(Properties.Resources.msgProcImg, 3);
        res = true;
      }
      else
      {
        res = false;
        Id.Core.IdObjects.TopMostMessageBox.Show(Properties.Resources.msgImgVerification, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return res;
    }

    private bool CheckImages(TextControl tx)
    {
      bool res = false;
      if (tx.Images.Count > 0)
      {
        frmProcEx.ShowProcesScreen();
        Thread.Sleep(100);
        frmProcEx.UpdateForm(Properties.Resources.msgProcImg);


        if (viewer == null)
        {
          // Same as the overload above, but the viewer is built over the given control and its
          // images are numbered.
          viewer = new ImageViewer(tx, tmpRoot + tmpName);
          viewer.ImageVieverSelected += new ImageViewerEventHandler(viewer_ImageVieverSelected);
          viewer.ImageViewerLoaded += new EventHandler(viewer_ImageViewerLoaded);
          viewer.ImageViewerFormClosed += new EventHandler(viewer_ImageViewerFormClosed);
          viewer.HelpContextRequested += new HelpContextHandler(control_HelpContextRequested);
        }
        SetImagesId(tx);
        UpdateProcessForm(Properties.Resources.msgProcImg, 3);
        res = true;
      }
      else
      {
        res = false;
        Id.Core.IdObjects.TopMostMessageBox.Show(Properties.Resources.msgImgVerification, idProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return res;
    }

    private void OpenPictureViewer()
    {
      if (CheckImages())
      {
        // The dirty flag is read before the viewer is shown and written back afterwards, together
        // with the control's current CanUndo.
        bool wasDirty = this.fileHandler1.DocumentDirty;

        viewer.ShowForm(locationImgViewer, ImgViewerSize);
        fileHandler1.setDocumentDirty(wasDirty, GetActiveTextControl().CanUndo);
        // Clearing viewer makes the next CheckImages create and subscribe a new one.
        viewer = null;
      }
    }

    private void OpenPictureViewer(TextControl tx)
    {
      if (CheckImages(tx))
      {
        bool wasDirty = this.fileHandler1.DocumentDirty;

        viewer.ShowForm(locationImgViewer, ImgViewerSize);
        fileHandler1.setDocumentDirty(wasDirty, tx.CanUndo);
        viewer = null;
      }
    }


    /// <summary>
    /// 
    /// </summary>
    /// <param name="id"></param>
    private void OpenPictureViewer(int id)
    {
      if (CheckImages())
      {
        bool wasDirty = this.fileHandler1.DocumentDirty;

        // Opens the viewer on the image whose ID is id, using the 1-based numbering just assigned
        // by CheckImages.
        viewer.ShowForm(locationImgViewer, ImgViewerSize, id);
        fileHandler1.setDocumentDirty(wasDirty, GetActiveTextControl().CanUndo);
        viewer = null;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="id"></param>
    private void OpenPictureViewer(int id, int textPos)
    {
      if (CheckImages())
      {
        // An id of 0 means the caller knows only the text position. The image at textPos supplies
        // the ID that CheckImages assigned.
        if (id == 0)
        {
          id = GetImage(textPos).ID;
        }
        bool wasDirty = this.fileHandler1.DocumentDirty;

        viewer.ShowForm(locationImgViewer, ImgViewerSize, id);
        fileHandler1.setDocumentDirty(wasDirty, GetActiveTextControl().CanUndo);
        viewer = null;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="id"></param>
    private void OpenPictureViewer(int id, int textPos, TextControl tx)
    {
      if (CheckImages(tx))
      {
        if (id == 0)
        {
          // Same as the overload above, but the image is looked up in the given control.
          id = GetImage(textPos, tx).ID;
        }
        bool wasDirty = this.fileHandler1.DocumentDirty;

        viewer.ShowForm(locationImgViewer, ImgViewerSize, id);
        fileHandler1.setDocumentDirty(wasDirty, tx.CanUndo);
        viewer = null;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="id"></param>
    private void SetPictureId(int pos, int id)
    {
      // Only the first image whose TextPosition equals pos gets the id. If no image is at pos,
      // nothing changes.
      foreach (TXTextControl.Image _image in GetActiveTextControl().Images)
      {
        if (_image.TextPosition == pos)
        {
          _image.ID = id;
          break;
        }
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="id"></param>
    private void SetPictureId(int pos, int id, TextControl tx)
    {
      // Same as the overload above, but it searches the given control's images.
      foreach (TXTextControl.Image _image in tx.Images)
      {
        if (_image.TextPosition == pos)
        {
          _image.ID = id;
          break;
        }
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="textPos"></param>
    /// <returns></returns>
    private TXTextControl.Image GetImage(int textPos)
    {
      // Returns the first image at textPos, or null if none is there.
      TXTextControl.Image img = null;
      foreach (TXTextControl.Image _image in GetActiveTextControl().Images)
      {
        if (_image.TextPosition == textPos)
        {
          img = _image;
          break;
        }
      }
      return img;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="textPos"></param>
    /// <returns></returns>
    private TXTextControl.Image GetImage(int textPos, TextControl tx)
    {
      // Same search as the overload above, over the given control's images.
      TXTextControl.Image img = null;
      foreach (TXTextControl.Image _image in tx.Images)
      {
        if (_image.TextPosition == textPos)
        {
          img = _image;
          break;
        }
      }
      return img;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="image"></param>
    /// <returns></returns>
    private int ResizeImage(TXTextControl.Image image)
    {
      // The result is a scale percentage, 100 unless the image is too wide for the page.
      // twipsPerPixel is truncated to an integer: with twipsPerInch 1440 and DpiX 96 it is 15.
      int res = 100;
      int twipsPerPixel = (int)(twipsPerInch / GetActiveTextControl().CreateGraphics().DpiX);
      // Margin
      if (image.Size.Width / twipsPerPixel >=
        GetActiveTextControl().PageSize.Width - GetActiveTextControl().PageMargins.Left - GetActiveTextControl().PageMargins.Right)
      {
        // The left indent is counted twice, so the same space is also taken off the right side,
        // and it is converted by the same twipsPerPixel.
        double indent = (double)(GetActiveTextControl().Selection.ParagraphFormat.LeftIndent * 2) / twipsPerPixel;

        // Available width divided by image width, times 100. With 600 available, no indent and an
        // image 800 wide, the result is 75.
        float percent = (float)((GetActiveTextControl().PageSize.Width -
          GetActiveTextControl().PageMargins.Left -
                GetActiveTextControl().PageMargins.Right -
                indent) / (image.Size.Width / twipsPerPixel)) * 100;

        // Convert.ToInt32 rounds to the nearest integer, with halves going to the even number.
        res = Convert.ToInt32(percent);
      }
      return res;
    }

    #endregion

   
    #region event tool panel

    /// <summary>
    /// Show or hide tools panel
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolStripButton1_Click_1(object sender, EventArgs e)
    {
      // Each click flips the tools panel between collapsed and shown.
      this.splitContainer1.Panel2Collapsed = !this.splitContainer1.Panel2Collapsed;
    }
    #endregion

   

    #region event thumbailtab

    private void toolStripThumb_Click(object sender, EventArgs e)
    {
      // When the thumbnail panel is showing, ShowThumb is called with MasterView; when it is
      // collapsed, it is called with PageView.
      if (!this.splitContainer2.Panel1Collapsed)
      {
        ShowThumb(TXTextControl.ViewMode.MasterView);
      }
      else
      {
        ShowThumb(TXTextControl.ViewMode.PageView);
      }
    }
    #endregion

    /// <summary>
    /// Button Tool Close click event
    /// </summary>
    private void btnToolClose_Click(object sender, EventArgs e)
    {
      CloseToolPanel();
    }

  
    private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The update manager is created on first use only; every click then calls Start with false.
      if (updater == null)
      {
        InitUpdateManager();
      }
      updater.Start(false);
    }


  }
}
