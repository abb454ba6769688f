// Stand-in for TX Text Control's TXTextControl.RulerBar (own code, written from the program's calls): a ruler
// strip drawn with inch marks along its length.
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    public class RulerBar : Control
    {
        private RulerBarAlignment alignment = RulerBarAlignment.Top;

        public RulerBar()
        {
            Height = 25;
            Dock = DockStyle.Top;
        }

        public RulerBarAlignment Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                Dock = value == RulerBarAlignment.Bottom ? DockStyle.Bottom : value == RulerBarAlignment.Left ? DockStyle.Left : value == RulerBarAlignment.Right ? DockStyle.Right : DockStyle.Top;
            }
        }

        /// <summary>
        /// Draws only tick marks every eighth of an inch at the screen's DpiX; TX Text Control's
        /// ruler also shows and edits indents and tab stops.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int dpi = (int)e.Graphics.DpiX;
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int depth = vertical ? Width : Height;
            for (int x = 0, i = 0; x < (vertical ? Height : Width); x += dpi / 8, i++)
            {
                int h = i % 8 == 0 ? depth / 2 : i % 4 == 0 ? depth / 3 : depth / 5;
                if (vertical)
                {
                    e.Graphics.DrawLine(SystemPens.ControlText, depth - h, x, depth, x);
                }
                else
                {
                    e.Graphics.DrawLine(SystemPens.ControlText, x, depth - h, x, depth);
                }
            }
        }
    }
}
