using System;
using System.Collections.Generic;

namespace Id.Core.IdObjects
{
    public partial class IdObj
    {
        /// <summary>
        /// The diagrams of a project, in the order they were added.
        /// </summary>
        [Serializable]
        public class PfCollection : List<Pf>
        {
        }
    }
}
