using System;
using Id.Core.HelpContext;

namespace Id.TRIZ.Matrix40
{
    /// <summary>
    /// The matrix window: the improving parameter, the worsening parameter, and the principles
    /// of the cell where they meet. Choosing a principle hands its page to the matrix.
    /// </summary>
    public partial class MatrixForm : FormHelpContextEx
    {
        private Matrix matrix;

        internal MatrixForm(Matrix matrix)
        {
            InitializeComponent();
            this.matrix = matrix;

            foreach (Matrix.Parameter p in matrix.Parameters)
            {
                cboImproving.Items.Add(p);
                cboWorsening.Items.Add(p);
            }
        }

        #region Handlers
        private void cboImproving_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowPrinciples();
        }

        private void cboWorsening_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowPrinciples();
        }

        private void lstPrinciples_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPrinciples.SelectedItem != null)
            {
                matrix.OnSelectedOperator((Matrix.Principle)lstPrinciples.SelectedItem);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lists the principles of the chosen cell; nothing until both parameters are chosen.
        /// </summary>
        private void ShowPrinciples()
        {
            lstPrinciples.Items.Clear();

            if (cboImproving.SelectedItem == null || cboWorsening.SelectedItem == null)
                return;

            foreach (Matrix.Principle p in matrix.GetPrinciples(((Matrix.Parameter)cboImproving.SelectedItem).Id,
                ((Matrix.Parameter)cboWorsening.SelectedItem).Id))
            {
                lstPrinciples.Items.Add(p);
            }
        }
        #endregion
    }
}
