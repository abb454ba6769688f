using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Id.Tests
{
    /// <summary>
    /// Answers the modal boxes that open while an action runs: each box whose caption is listed gets the click on
    /// the button with the given text. Returns the caption of each box seen (after "top-most " when it is), in order.
    /// </summary>
    internal static class DialogAnswer
    {
        public static List<string> Run(Action action, params string[] captionAndButton)
        {
            return Run(action, f => { }, captionAndButton);
        }

        /// <summary>
        /// As Run, and each answered box first gets fill (to set its fields).
        /// </summary>
        public static List<string> Run(Action action, Action<Form> fill, params string[] captionAndButton)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    for (int i = 0; i < captionAndButton.Length; i += 2)
                    {
                        if (f.Modal && f.Text == captionAndButton[i])
                        {
                            seen.Add((f.TopMost ? "top-most " : "") + f.Text);
                            fill(f);
                            foreach (Control c in f.Controls)
                            {
                                if (c is Button && c.Text == captionAndButton[i + 1])
                                {
                                    ((Button)c).PerformClick();
                                    return;
                                }
                            }
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return seen;
        }
    }
}
