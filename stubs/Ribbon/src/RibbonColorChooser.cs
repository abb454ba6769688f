// Stands in for RibbonColorChooser of the outside ribbon library: a button that holds a colour and shows it
// as a bar under its image.
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Each ViewImage call paints a new bitmap for the ToolStrip view, with the image above a
    /// 4-pixel colour bar; the library paints the bar itself.
    /// </summary>
    public class RibbonColorChooser : RibbonButton
    {
        #region Fields
        private Color color;
        #endregion

        #region Events
        public event EventHandler ColorChanged;
        #endregion

        #region Properties
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                UpdateView();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Views
        internal override Image ViewImage()
        {
            Image image = base.ViewImage();
            int size = image == null || viewMode != RibbonElementSizeMode.Large ? 16 : Math.Max(image.Width, 16);
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                if (image != null)
                {
                    g.DrawImage(image, 0, 0, size, size - 4);
                }
                using (SolidBrush brush = new SolidBrush(Color))
                {
                    g.FillRectangle(brush, 0, size - 4, size, 4);
                }
            }
            return bitmap;
        }
        #endregion
    }
}
