using System;

namespace Id.Core.Thumb
{
    /// <summary>
    /// The page whose thumbnail was clicked, counted from 1.
    /// </summary>
    public class ThumbEventArgs : EventArgs
    {
        public ThumbEventArgs(int page)
        {
            this.Page = page;
        }

        public int Page { get; private set; }
    }
}
