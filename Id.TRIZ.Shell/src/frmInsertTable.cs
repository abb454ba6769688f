using System;
using System.Windows.Forms;
using TXTextControl;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Asks for the number of rows and columns and inserts such a table into tx at the caret;
    /// the dialog ends with OK only when the table was inserted.
    /// </summary>
    public partial class frmInsertTable : Form
    {
        #region Fields

        public TextControl tx;

        #endregion

        #region Constructor

        public frmInsertTable()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A table is known by an id no other table of the document has.
            int id = 1;
            while (tx.Tables.GetItem(id) != null)
            {
                id++;
            }
            DialogResult = tx.Tables.Add((int)numRows.Value, (int)numColumns.Value, id) ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
