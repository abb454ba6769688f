using System;
using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    public partial class frmMain : RibbonForm, IMessageFilter
    {
        #region Idle
        /// <summary>
        /// With sleep mode on, the system is kept from sleeping while the program holds a floating
        /// licence, so the idle timeout can still end the session; off clears it again.
        /// </summary>
        private void SleepMode(bool on)
        {
            if (on)
            {
                SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
            }
            else
            {
                SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
            }
        }

        /// <summary>
        /// Starts counting idle seconds; after that many without keyboard or mouse input the
        /// program closes, saving without asking (see frmMain_FormClosing), and says so.
        /// </summary>
        private void InitIdle(int seconds)
        {
            _idleTimeOut = seconds;
            _idleTicks = 0;
            idle = false;
            IdleTimer.Start();
        }

        /// <summary>
        /// Runs once a second (IdleTimer.Interval 1000).
        /// </summary>
        private void IdleTimer_Tick(object sender, EventArgs e)
        {
            _idleTicks++;
            if (_idleTicks >= _idleTimeOut)
            {
                IdleTimer.Stop();
                idle = true;
                Close();
                // The work is saved by now; the notice stays until the user has seen it.
                IdleForm = new frmIdle();
                IdleForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sees every message of the program's message loop first: keyboard and mouse input resets
        /// the idle count. No message is filtered out.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg >= WM_KEYFIRST && m.Msg <= WM_KEYLAST) || (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST))
            {
                _idleTicks = 0;
            }
            return false;
        }
        #endregion
    }
}
