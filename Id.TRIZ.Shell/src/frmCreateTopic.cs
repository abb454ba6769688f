/*
 * A dialog that inserts, restyles or removes a locked text field in the TextControl passed in as
 * tx. On load, an RTF template is shown in the txDemo preview, and the distinct "Heading"
 * paragraph styles found in it fill the style combo box. In "create" mode the confirm button
 * builds an XML string from lblXml's text, inserts a field named with that XML on a new paragraph
 * at tx's caret, and applies the chosen style. In "update" mode the current paragraph's style is
 * preselected, and confirming only restyles that paragraph. Remove deletes the field at or just
 * after the caret, resets the paragraph to "Basic" and sets Mode to "remove".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;
using System.Collections;
using System.Xml;
using Id.Core.IdObjects;

namespace Id.TRIZ.Shell
{
    public class frmCreateTopic : Id.Core.HelpContext.FormHelpContextEx
    {
        /// <summary>
        /// Wraps styles. Only its DataSource is handed to the combo box, so the combo binds to the
        /// list itself.
        /// </summary>
        private BindingSource bs;
        /// <summary>
        /// Whatever the constructor receives is replaced in Load by the sorted heading styles read
        /// from the template.
        /// </summary>
        private ArrayList styles;

        /// <summary>
        /// The document being edited. Every insert, removal and style change lands here, while
        /// txDemo only previews the template.
        /// </summary>
        private TextControl tx;

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cmbStyles;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblXml;
        private TXTextControl.TextControl txDemo;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRemove;

        /// <summary>
        /// Initial topic name, copied into txtName on load. Edits in the text box are not written
        /// back to it.
        /// </summary>
        private string textTopic = string.Empty;

        /// <summary>
        /// Result of CreateXmlNode, used as the inserted field's Name. An empty value means the
        /// build failed and nothing is inserted.
        /// </summary>
        private string xmlTopic = string.Empty;

        private string template = string.Empty;

        /// <summary>
        /// "create" or "update" picks the title, the button text and what the confirm button does.
        /// Any other value leaves both as designed, and the confirm button then only closes the
        /// form.
        /// </summary>
        private string mode = string.Empty;

        /// <summary>
        /// Set true only when the parameterless SetParagraphStyle succeeds, and false when it
        /// throws.
        /// </summary>
        private bool isDirty = false;

        private System.ComponentModel.IContainer components = null;

        public frmCreateTopic(string textTopic, ArrayList styles, TextControl tx,string template, string mode)
        {
            InitializeComponent();
            this.textTopic = textTopic;
            this.styles = styles;
            this.tx = tx;
            this.template = template;
            this.mode = mode;

        }

        /// <summary>
        /// This overload leaves styles null until Load fills it from the template.
        /// </summary>
        public frmCreateTopic(string textTopic, TextControl tx, string template, string mode)
        {
            InitializeComponent();
            this.textTopic = textTopic;
            this.tx = tx;
            this.template = template;
            this.mode = mode;

        }


        public string TopicText
        {
            get { return textTopic;}

            set { textTopic = value; }
        }

        public string Template
        {
            get { return template; }

            set { template = value; }
        }

        public string Mode
        {
            get { return mode; }

            set { mode = value; }
        }


        public bool IsDirty
        {
            get { return isDirty; }

            set { isDirty = value; }
        }

        private void LoadHeadingTemplate()
        {
            // Clearing first keeps a repeated load from adding to earlier content.
            txDemo.Clear();
            txDemo.Load(template, StringStreamType.RichTextFormat);
        }


        /// <summary>
        /// Gives the preview's fields IDs 0, 1, 2, … in enumeration order, so SetHeading can look
        /// one up by the combo box's selected index.
        /// </summary>
        private void InitFieldId()
        {
            int i = 0;
            foreach (TextField txField in txDemo.TextFields)
            {
                txField.ID = i;
                i++;
            }
        }

        /// <summary>
        /// Scrolls the preview to the field with this ID. A missing ID or any other error is
        /// swallowed, so changing the selection never raises.
        /// </summary>
        private void SetHeading(int id)
        {
            try
            {
                TextField txField = txDemo.TextFields.GetItem(id);
                txField.ScrollTo();
            }
            catch (Exception)
            {
            }
        }


        private void InitBinding()
        {
            bs = new BindingSource();
            bs.DataSource = styles;
        }


        /// <summary>
        /// Parses the given XML, takes the first isqfield element at any depth, sets five
        /// attributes on it and returns the whole document's OuterXml. Malformed XML, or XML with
        /// no isqfield element (the null root makes SetAttribute throw), yields an empty string.
        /// </summary>
        private string CreateXmlNode(string xml)
        {
            string xmlResult = string.Empty;

            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xml);
                XmlNode root = xmldoc.GetElementsByTagName("isqfield")[0];

                XmlElement rootElement = (XmlElement)root;

                rootElement.SetAttribute("name", txtName.Text);
                rootElement.SetAttribute("url", txtUrl.Text);

                // Produces "ISQ-" followed by twelve time digits from GetFormatId.
                rootElement.SetAttribute("id", GetFormatId("topic"));
                rootElement.SetAttribute("type", "topic");
                rootElement.SetAttribute("owner", "iwb");


                xmlResult = xmldoc.OuterXml;
            }
            catch (Exception)
            {
                xmlResult = string.Empty;
            }

            return xmlResult;
        }


        /// <summary>
        /// Builds an ID as a prefix plus the current time. "HH" is the 24-hour clock, so "ISQ-" is
        /// followed by 12 digits and two topics created in the same second get equal IDs. "idea"
        /// and unknown types drop the seconds and only change once a minute.
        /// </summary>
        private string GetFormatId(string type)
        {
            string id = string.Empty;
            string prefix = string.Empty;

            // Matching is exact and case-sensitive; this form only passes "topic".
            switch (type)
            {
                case "diagram":
                    prefix = "DGR-";
                    id = prefix + DateTime.Now.ToString("MMddyyHHmmss");
                    break;
                case "direction":
                    prefix = "DIR-";
                    id = prefix + DateTime.Now.ToString("MMddyyHHmmss");
                    break;
                case "topic":
                    prefix = "ISQ-";
                    id = prefix + DateTime.Now.ToString("MMddyyHHmmss");
                    break;
                case "idea":
                    prefix = "IDEA-";
                    id = prefix + DateTime.Now.ToString("MMddyyHHmm");
                    break;
                default:
                    prefix = "Z-";
                    id = prefix + DateTime.Now.ToString("MMddyyHHmm");
                    break;
            }
            return id;
        }   


        /// <summary>
        /// Replaces the selection with two Basic-style paragraph breaks, steps back between them
        /// and adds a non-editable, non-deletable field there, which shows txtName's text. Errors
        /// appear in a message box rather than propagating.
        /// </summary>
        private void AddTextField()
        {
            try
            {

                // Saved before the Basic style is applied, so the original indent can be restored
                // on the new paragraph.
                int oldIndentValue = tx.Selection.ParagraphFormat.LeftIndent;

                TextField txTextField = new TextField();
                txTextField.Name = xmlTopic;
                txTextField.Text = txtName.Text;
                txTextField.Deleteable = false;
                txTextField.Editable = false;

                tx.Selection.Text = "";

                tx.Selection.Text = "\r\n";
                tx.Selection.FormattingStyle = "Basic";
                tx.Selection.Text = "\r\n";
                tx.Selection.FormattingStyle = "Basic";

                // After the second break the caret sits past both. Moving back one position puts
                // it between them, on the new empty paragraph.
                tx.Selection.Start = tx.Selection.Start - 1;

                if (!tx.TextFields.Add(txTextField))
                {
                    TopMostMessageBox.Show("Could not insert a bookmark. The cursor is probably inside a text field.");
                }
                else
                {
                    // Restored only when the field was added; a failed Add keeps the Basic indent.
                    tx.Selection.ParagraphFormat.LeftIndent = oldIndentValue;
                }


            }
            catch (Exception ex)
            {
                TopMostMessageBox.Show(ex.Message, "Style", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Removes the field at the input position. If there is none, it looks for a field starting
        /// one position after the selection start, i.e. with the caret just before it. If neither
        /// is found, nothing changes.
        /// </summary>
        private void RemoveTextField()
        {
            TextField tf = tx.TextFields.GetItem();

            // False when GetItem found no field (null).
            if (tf is TextField)
            {
                tx.TextFields.Remove(tf, true);
            }
            else
            {
                foreach (TextField txField in tx.TextFields)
                {
                    if (txField.Start == tx.Selection.Start + 1)
                    {
                        tf = txField;
                        break;
                    }
                }

                if (tf != null)
                {
                    tx.TextFields.Remove(tf, true);
                }
            }

        }


        /// <summary>
        /// Returns the preview's paragraph at txDemo's caret, not tx's.
        /// </summary>
        private Paragraph GetParagraph()
        {
            return txDemo.Paragraphs.GetItem(txDemo.InputPosition.TextPosition);
        }


        /// <summary>
        /// Applies the combo box's text to the paragraph at tx's caret and records the outcome in
        /// isDirty.
        /// </summary>
        private void SetParagraphStyle()
        {
            try
            {
                Paragraph paragraph = tx.Paragraphs.GetItem(tx.InputPosition.TextPosition);

                paragraph.FormattingStyle = cmbStyles.Text;

                isDirty = true;
            }
            catch (Exception)
            {
                isDirty = false;
            }
        }


        /// <summary>
        /// Same as above on any control, but with no error handling and no isDirty update.
        /// </summary>
        private void SetParagraphStyle(TextControl txControl)
        {
            Paragraph paragraph = txControl.Paragraphs.GetItem(txControl.InputPosition.TextPosition);

            paragraph.FormattingStyle = cmbStyles.Text;
        }


        /// <summary>
        /// Applies a fixed style name; exceptions reach the caller.
        /// </summary>
        private void SetParagraphStyle(string parStyle)
        {
            Paragraph paragraph = tx.Paragraphs.GetItem(tx.InputPosition.TextPosition);

            paragraph.FormattingStyle = parStyle;
        }


        /// <summary>
        /// In "update" mode the combo box shows the caret paragraph's current style, so confirming
        /// without a change keeps it.
        /// </summary>
        private void UpdateControls()
        {
            switch (mode)
            {
                case "create":

                    this.Text = global::Id.TRIZ.Shell.Properties.Resources.topicFormMsgTltleCreate;
                    btnCreate.Text = global::Id.TRIZ.Shell.Properties.Resources.topicFormMsgCreate;

                    break;
                case "update":

                    this.Text = global::Id.TRIZ.Shell.Properties.Resources.topicFormMsgTitleUpdate;
                    btnCreate.Text = global::Id.TRIZ.Shell.Properties.Resources.topicFormMsgUpdate;

                    Paragraph paragraph = tx.Paragraphs.GetItem(tx.InputPosition.TextPosition);
                    cmbStyles.Text = paragraph.FormattingStyle;

                    break;
            }
        }


        /// <summary>
        /// Collects style names containing "Heading" (case-sensitive) once each, in first-seen
        /// order; for example, Heading 1, Heading 2, Heading 1 gives [Heading 1, Heading 2].
        /// </summary>
        private ArrayList GetStyles()
        {
            ArrayList list = new ArrayList();

            foreach (Paragraph txParagraph in txDemo.Paragraphs)
            {
                if (txParagraph.FormattingStyle.Contains("Heading"))
                {
                    if (!list.Contains(txParagraph.FormattingStyle))
                    {
                        list.Add(txParagraph.FormattingStyle);
                    }
                }
            }


            return list;
        }

        #region Events

        /// <summary>
        /// Order matters: the template must load before InitFieldId and GetStyles read txDemo,
        /// styles must exist before binding, and UpdateControls runs last so update mode's
        /// preselection overrides the binding's default.
        /// </summary>
        private void frmCreateTopic_Load(object sender, EventArgs e)
        {
            LoadHeadingTemplate();
            InitFieldId();

            styles = GetStyles();

            styles.Sort();

            txtName.Text = textTopic;
            // Puts the caret at the start of the name.
            txtName.SelectionStart = 0;

            InitBinding();
            cmbStyles.DataSource = bs.DataSource;

            UpdateControls();
        }

        /// <summary>
        /// The form closes in every mode, even when the XML could not be built and nothing was
        /// inserted.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            switch (mode)
            {
                case "create":
                    xmlTopic = CreateXmlNode(lblXml.Text);

                    if ((xmlTopic.Length > 0))
                    {
                        AddTextField();
                        SetParagraphStyle();
                    }
                    break;
                case "update":
                    SetParagraphStyle();
                    break;

            }

            this.Close();
        }

        private void cmbStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index is used directly as a field ID from InitFieldId.
            SetHeading(cmbStyles.SelectedIndex);
        }

        /// <summary>
        /// Draws a frame around the combo box starting 3 pixels above and left of it. Because the
        /// width and height grow by only 3, the right and bottom edges fall just past the combo
        /// box.
        /// </summary>
        private void frmCreateTopic_Paint(object sender, PaintEventArgs e)
        {
            Pen myPen = new Pen(Color.Black);
            Graphics formGraphics = e.Graphics;

            int pixelSpacing = 3;

            formGraphics.DrawRectangle(myPen, new Rectangle(cmbStyles.Location.X - pixelSpacing, cmbStyles.Location.Y - pixelSpacing, cmbStyles.Width + pixelSpacing, cmbStyles.Height + pixelSpacing));
            // A new pen is made and disposed on each paint.
            myPen.Dispose();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unlike the other buttons, this leaves the form open. The "remove" mode stays readable
        /// through Mode.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveTextField();
            SetParagraphStyle("Basic");
            mode = "remove";
               
        }

        #endregion

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnCreate is the AcceptButton, so Enter triggers it, and its handler
        /// closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateTopic));
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbStyles = new System.Windows.Forms.ComboBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblXml = new System.Windows.Forms.Label();
            this.txDemo = new TXTextControl.TextControl();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // cmbStyles
            // 
            this.cmbStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStyles, "cmbStyles");
            this.cmbStyles.FormattingEnabled = true;
            this.cmbStyles.Name = "cmbStyles";
            this.cmbStyles.SelectedIndexChanged += new System.EventHandler(this.cmbStyles_SelectedIndexChanged);
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // txtUrl
            // 
            resources.ApplyResources(this.txtUrl, "txtUrl");
            this.txtUrl.Name = "txtUrl";
            // 
            // lblXml
            // 
            resources.ApplyResources(this.lblXml, "lblXml");
            this.lblXml.ForeColor = System.Drawing.Color.Tan;
            this.lblXml.Name = "lblXml";
            // 
            // txDemo
            // 
            this.txDemo.EditMode = (TXTextControl.EditMode)3;
            resources.ApplyResources(this.txDemo, "txDemo");
            this.txDemo.HideSelection = false;
            this.txDemo.Name = "txDemo";
            this.txDemo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txDemo.TextBackColor = System.Drawing.SystemColors.Control;
            this.txDemo.ViewMode = (TXTextControl.ViewMode)512;
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Name = "label1";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // frmCreateTopic
            // 
            this.AcceptButton = this.btnCreate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txDemo);
            this.Controls.Add(this.lblXml);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.cmbStyles);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateTopic";
            this.ShowInTaskbar = false;
            this.Tag = "style";
            this.Load += new System.EventHandler(this.frmCreateTopic_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmCreateTopic_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
