using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace Id.Core.Thumb
{
    /// <summary>
    /// The thumbnail panel: one small picture per page of the document, stacked in a flow panel
    /// and drawn from the text control's text page by page (a form feed starts a new page). The
    /// page that holds the caret is framed. Clicking a picture puts the caret at the start of its
    /// page and tells the host.
    /// </summary>
    public class Thumb
    {
        #region Fields
        public event ThumbEventHandler ThumbPageSelected;

        private const int Gap = 6;
        private const char PageBreak = (char)12;

        private TextControl textControl;
        private FlowLayoutPanel panel;
        // The text position where each page starts, by page index.
        private List<int> pageStarts = new List<int>();
        #endregion

        #region Constructor
        public Thumb(TextControl textControl, FlowLayoutPanel panel)
        {
            this.textControl = textControl;
            this.panel = panel;
            this.panel.AutoScroll = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Redraws the panel from the control's current text.
        /// </summary>
        public void ShowThumb()
        {
            string[] pages = textControl.Text.Split(PageBreak);
            int caret = textControl.SelectionStart;
            int width = Math.Max(panel.ClientSize.Width - 2 * Gap - SystemInformation.VerticalScrollBarWidth, 40);
            int height = (int)(width * textControl.PageSize.Height / textControl.PageSize.Width);

            panel.SuspendLayout();
            // The old pictures are disposed with their images: a picture only removed may still be
            // painted, and would draw a disposed image.
            Control[] old = new Control[panel.Controls.Count];
            panel.Controls.CopyTo(old, 0);
            panel.Controls.Clear();
            foreach (Control c in old)
            {
                System.Drawing.Image image = ((PictureBox)c).Image;
                c.Dispose();
                image.Dispose();
            }
            pageStarts.Clear();

            int start = 0;
            for (int i = 0; i < pages.Length; i++)
            {
                int end = start + pages[i].Length;
                bool current = caret >= start && caret <= end;
                pageStarts.Add(start);

                PictureBox pic = new PictureBox();
                pic.Name = "page" + (i + 1);
                pic.Size = new Size(width, height);
                pic.Margin = new Padding(Gap);
                pic.Image = DrawPage(pages[i], width, height, current);
                pic.Tag = i;
                pic.Cursor = Cursors.Hand;
                pic.Click += new EventHandler(pic_Click);
                panel.Controls.Add(pic);

                start = end + 1;
            }
            panel.ResumeLayout();
        }

        /// <summary>
        /// Draws one page: the page scaled down to the thumbnail, its text inside the margins in
        /// the control's font, and a frame that is highlighted for the current page.
        /// </summary>
        private System.Drawing.Image DrawPage(string text, int width, int height, bool current)
        {
            Bitmap bmp = new Bitmap(width, height);
            // Pixels of the thumbnail per inch of the page, against the 96 pixels of the screen.
            float scale = width / ToInch(textControl.PageSize.Width) / 96f;

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                RectangleF body = new RectangleF(
                    width * textControl.PageMargins.Left / textControl.PageSize.Width,
                    height * textControl.PageMargins.Top / textControl.PageSize.Height,
                    width * (1 - (textControl.PageMargins.Left + textControl.PageMargins.Right) / textControl.PageSize.Width),
                    height * (1 - (textControl.PageMargins.Top + textControl.PageMargins.Bottom) / textControl.PageSize.Height));

                using (Font font = new Font(textControl.Font.FontFamily, Math.Max(textControl.Font.SizeInPoints * scale, 1f), textControl.Font.Style))
                {
                    g.DrawString(text, font, Brushes.Black, body);
                }
                using (Pen pen = new Pen(current ? SystemColors.Highlight : Color.Gray, current ? 3 : 1))
                {
                    g.DrawRectangle(pen, 0, 0, width - 1, height - 1);
                }
            }
            return bmp;
        }

        private float ToInch(float value)
        {
            switch (textControl.PageUnit)
            {
                case MeasuringUnit.Inch:
                    return value;
                case MeasuringUnit.Cm:
                    return value / 2.54f;
                default:
                    return value / 1440f;
            }
        }
        #endregion

        #region Handlers
        private void pic_Click(object sender, EventArgs e)
        {
            int page = (int)((PictureBox)sender).Tag;

            textControl.Select(pageStarts[page], 0);
            textControl.ScrollToCaret();
            if (ThumbPageSelected != null)
            {
                ThumbPageSelected(this, new ThumbEventArgs(page + 1));
            }
        }
        #endregion
    }
}
