using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The wizard's progress over its topics, drawn into the given panel: a bar and "Value of
    /// Max" beside it.
    /// </summary>
    public class ISQbar
    {
        #region Fields

        private ProgressBar bar;
        private Label label;

        #endregion

        #region Constructor

        public ISQbar(Panel panel)
        {
            bar = new ProgressBar();
            bar.Dock = DockStyle.Fill;
            bar.Minimum = 0;
            label = new Label();
            label.Dock = DockStyle.Right;
            label.AutoSize = true;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            panel.Controls.Add(bar);
            panel.Controls.Add(label);
            UpdateLabel();
        }

        #endregion

        #region Properties

        public int Max
        {
            get { return bar.Maximum; }
            set
            {
                bar.Maximum = value;
                UpdateLabel();
            }
        }

        /// <summary>
        /// The topic shown, counted from 1; kept within 0..Max.
        /// </summary>
        public int Value
        {
            get { return bar.Value; }
            set
            {
                bar.Value = value < 0 ? 0 : (value > bar.Maximum ? bar.Maximum : value);
                UpdateLabel();
            }
        }

        #endregion

        #region Private methods

        private void UpdateLabel()
        {
            label.Text = bar.Value + " of " + bar.Maximum;
        }

        #endregion
    }
}
