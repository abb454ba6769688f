/*
 * Carries option values as event data in a plain property bag with no checks or logic; unset
 * members keep their defaults: 0, false, null, and pairs with null key and value.
 */
using System;
using System.Collections.Generic;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The options as the user left them in the options dialog.
    /// </summary>
    public class OptionsSaveEventArgs : EventArgs
    {
        /// <summary>
        /// Any int is accepted here, including zero or negative values.
        /// </summary>
        public int MaxFiles { get; set; }

        public bool ShowSave { get; set; }

        public bool ShowCreated { get; set; }

        public bool ShowRate { get; set; }

        public bool ShowCheck { get; set; }

        public bool IdeaTitleInsert { get; set; }

        public bool ShowContextBar { get; set; }

        public string Language { get; set; }

        public string Style { get; set; }

        public KeyValuePair<string, string> TopicTargetDgr { get; set; }

        public KeyValuePair<string, string> TopicTargetIdea { get; set; }

        public KeyValuePair<string, string> TopicTargetDir { get; set; }
    }
}
