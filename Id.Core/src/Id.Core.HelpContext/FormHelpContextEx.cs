using System.Windows.Forms;

namespace Id.Core.HelpContext
{
    /// <summary>
    /// A form that asks its host for help on F1: the topic is the form's name, the name is the
    /// control that has the focus (or the form itself).
    /// </summary>
    public class FormHelpContextEx : Form
    {
        public event HelpContextHandler HelpContextRequested;

        protected void OnHelpContextRequested(string topic, string name)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, new HelpContextEventArgs(topic, name));
            }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            Control c = this.ActiveControl;

            OnHelpContextRequested(this.Name, c != null ? c.Name : this.Name);
            hevent.Handled = true;
        }

        /// <summary>
        /// F1 anywhere in the window asks for its help, as in the main window: Mono does not pass a
        /// control's help request up to its form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                OnHelpRequested(new HelpEventArgs(MousePosition));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
