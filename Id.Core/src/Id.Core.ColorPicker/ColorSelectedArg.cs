using System;
using System.Drawing;

namespace Id.Core.ColorPicker
{
    /// <summary>
    /// The colour the user picked.
    /// </summary>
    public class ColorSelectedArg : EventArgs
    {
        public ColorSelectedArg(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; private set; }
    }
}
