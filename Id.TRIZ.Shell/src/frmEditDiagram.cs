using System;
using System.Windows.Forms;
using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The diagram name dialog, one shared window: it asks for the name of a new diagram
    /// (NewDiagramNameCreated) or a new name for an existing one (EditDiagramNameCreated).
    /// Instance creates it on first use and again after it has been closed, so the handlers the
    /// shell adds before each opening go with the window.
    /// </summary>
    public partial class frmEditDiagram : FormHelpContextEx
    {
        #region Events

        public event DiagramFormHandler NewDiagramNameCreated;
        public event DiagramFormHandler EditDiagramNameCreated;

        #endregion

        #region Fields

        private static frmEditDiagram instance = null;
        private string diagramId = string.Empty;
        private bool edit;
        private int templateIndex = 0;

        #endregion

        #region Singleton

        private frmEditDiagram()
        {
            InitializeComponent();
        }

        public static frmEditDiagram Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new frmEditDiagram();
                }
                return instance;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether the new diagram is made from a template.
        /// </summary>
        public bool Template
        {
            get { return templateIndex > 0; }
        }

        public int TemplateIndex
        {
            get { return templateIndex; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Asks for the name of a new diagram.
        /// </summary>
        public void OpenPfNameForm(IWin32Window owner)
        {
            edit = false;
            diagramId = string.Empty;
            Text = "New Diagram";
            txtName.Text = string.Empty;
            Show(owner);
        }

        /// <summary>
        /// Asks for a new name of the diagram with the id.
        /// </summary>
        public void OpenPfNameForm(string name, string id, IWin32Window owner)
        {
            edit = true;
            diagramId = id;
            Text = "Rename Diagram";
            txtName.Text = name;
            Show(owner);
        }

        #endregion

        #region Event handlers

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtName.Text.Trim() != "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DiagramFormEventArgs args = new DiagramFormEventArgs(txtName.Text.Trim(), diagramId, templateIndex);
            DiagramFormHandler handler = edit ? EditDiagramNameCreated : NewDiagramNameCreated;
            Close();
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEditDiagram_FormClosed(object sender, FormClosedEventArgs e)
        {
            instance = null;
        }

        #endregion
    }
}
