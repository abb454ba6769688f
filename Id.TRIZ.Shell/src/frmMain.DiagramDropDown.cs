/*
 * Part of the main form that rebuilds the Diagram ribbon drop-down from the diagram text fields of
 * the active text control, and handles the wizard view button. It also declares nested helper
 * types: prompt settings, execution-state flags, toolbar entries and table cell alignment codes.
 * The console window handle is read once and shared by every instance.
 */
#region Using Directives

using System;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Drawing.Printing;


using Id.Core.Navigator;
using Id.Core.DiagramTextField;
using Id.Core.HelpContext;
using Id.Core.Thumb;
using Id.Core.UpdateManager;
using Id.TRIZ.PFLauncher;
using Id.Core.DirectionTextField;
using Id.TRIZ.RefineBuilder;
using Id.TRIZ.IspProject;

using TXTextControl;

using System.Security.Policy;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Drawing.Text;
using System.Net.Mime;
using System.Drawing.Imaging;
using System.IO.Compression;
using Id.TRIZ.OpenAIChat;


#endregion


namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Plain holder whose properties are all strings; any property not assigned stays null.
        /// </summary>
        public class PromptSettings
        {
            public string ID { get; set; }
            public string QuestionBody { get; set; }
            public string Documents { get; set; }
            public string Model { get; set; }

            public string TitleInstruction { get; set; }
            public string TitleQuestion { get; set; }
            public string TitleAdditionalInfo { get; set; }
            public string TitleDocuments { get; set; }
            public string TitleAnswer { get; set; }

            public string SystemRoleInstruction { get; set; }
            public string UserRoleInstruction { get; set; }
            public string AssistantRoleInstruction { get; set; }
        }

        #region Console window

        /// <summary>
        /// Read once during type initialization, so every form instance sees the same handle.
        /// </summary>
        static IntPtr ThisConsole = GetConsoleWindow();

        #endregion

        #region Diagram Drop Down Button

        private void ribBtnDiagram_DropDownShowing(object sender, EventArgs e)
        {
        }

        #endregion
        #region Wizard View Selection

        /// <summary>
        /// Ribbon minimized state and status bar visibility are saved before InitViewMode runs.
        /// basicView is tested after that call, so the wizard configuration loads only if the flag
        /// is still set then.
        /// </summary>
        private void ribBtnISQ_Click(object sender, EventArgs e)
        {
            ribbonMinimize = this.ribbon1.Minimized;
            basicView = true;
            statusbarpanel = statusBarPanel.Visible;

            InitViewMode();

            if (basicView)
            {
                LoadWizardConfig();
            }
        }        
        #endregion

        /// <summary>
        /// Update dropdown menu for diagram alternatives
        /// </summary>
        public void UpdateDiagramDropDownButton()
        {           
            string name = String.Empty;
            bool separatorAdded = false;

            // Deletes from the end down to index 2 so that removing an item never shifts one not
            // yet visited; the first two entries stay. With 5 items, indices 4, 3 and 2 go and 0
            // and 1 remain.
            for (int i = this.ribBtnDiagram.DropDownItems.Count - 1; i >= 2; --i)
                this.ribBtnDiagram.DropDownItems.RemoveAt(i);

            foreach (TXTextControl.TextField fld in this.GetActiveTextControl().TextFields)
            {
                // A field gets an entry only when its "type" attribute equals the lowercase name
                // of the Diagram enum value.
                if (this.diagramField.GetTextFieldAttribValue(fld, "type") == Id.Core.BaseTextField.BaseTextField.TextFieldType.Diagram.ToString().ToLower())
                {
                    name = this.diagramField.GetTextFieldAttribValue(fld, "name");
                    // The separator is added once, before the first diagram entry, so a document
                    // without diagrams gets none.
                    if (separatorAdded == false)
                    {
                        this.ribBtnDiagram.DropDownItems.Add(new RibbonSeparator());
                        separatorAdded = true;
                    }
                    RibbonButton diagramItem = new RibbonButton(name);
                    diagramItem.Text = name;
                    diagramItem.TextAlignment = RibbonItem.RibbonItemTextAlignment.Left;
                    diagramItem.MinSizeMode = RibbonElementSizeMode.None;
                    diagramItem.MaxSizeMode = RibbonElementSizeMode.None;
                    diagramItem.Style = RibbonButtonStyle.Normal;
                    // The text field rides in Tag so the click handler can tell which diagram the
                    // entry stands for.
                    diagramItem.Tag = fld;
                    diagramItem.SmallImage = Properties.Resources.graph;

                    diagramItem.Click += new EventHandler(ribBtnDiagramItem_Click);

                    this.ribBtnDiagram.DropDownItems.Add(diagramItem);
                }
            }
            
        }



        /// <summary>
        /// Flags lets values combine, for example ES_CONTINUOUS | ES_SYSTEM_REQUIRED gives
        /// 0x80000001, as Windows SetThreadExecutionState expects.
        /// </summary>
        [Flags]
        public enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040,
            ES_CONTINUOUS = 0x80000000,
            ES_DISPLAY_REQUIRED = 0x00000002,
            ES_SYSTEM_REQUIRED = 0x00000001
        }

        

        /// <summary>
        /// Being a struct, an entry is copied on assignment, so editing a copy leaves the stored
        /// entry unchanged.
        /// </summary>
        private struct TRIZToolBar
        {
            public string Key;
            public string FileNamePath;
            public string ImagePath;
            public string ToolTip;
            public bool Window;
        }

        /// <summary>
        /// Values run row by row, four per row: row is value / 4 and column is value % 4, so
        /// MidRight (6) is row 1, column 2.
        /// </summary>
        private enum TblCellAlignButton
        {
            TopLeft = 0,
            TopCenter = 1,
            TopRight = 2,
            TopJust = 3,
            MidLeft = 4,
            MidCenter = 5,
            MidRight = 6,
            MidJust = 7,
            BotLeft = 8,
            BotCenter = 9,
            BotRight = 10,
            BotJust = 11
        }
    }
}
