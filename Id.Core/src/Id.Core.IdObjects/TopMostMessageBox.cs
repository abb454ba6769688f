using System.Windows.Forms;

namespace Id.Core.IdObjects
{
    /// <summary>
    /// A message box that stands over every window, the program's own always-on-top ones too (the diagram
    /// launcher, tool windows): it is owned by a hidden top-most form.
    /// </summary>
    public static class TopMostMessageBox
    {
        #region Methods

        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (Form owner = new Form())
            {
                owner.TopMost = true;
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }

        #endregion
    }
}
