// Stand-in for TX Text Control's TXTextControl.RulerBar (own code, written from the program's calls): a ruler
// strip drawn with inch marks.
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int dpi = (int)e.Graphics.DpiX;
            for (int x = 0, i = 0; x < Width; x += dpi / 8, i++)
            {
                int h = i % 8 == 0 ? Height / 2 : i % 4 == 0 ? Height / 3 : Height / 5;
                e.Graphics.DrawLine(SystemPens.ControlText, x, Height - h, x, Height);
            }
        }
    }
}
