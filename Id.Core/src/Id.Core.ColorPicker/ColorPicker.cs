using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Id.Core.HelpContext;

namespace Id.Core.ColorPicker
{
    /// <summary>
    /// A colour palette: a grid of colour swatches and a button to the colour dialog for any
    /// other colour. Picking a colour makes it the picker's Color and raises ColorSelected.
    /// </summary>
    public partial class ColorPicker : UserControl
    {
        #region Types
        public delegate void colorSelected(object sender, ColorSelectedArg e);
        #endregion

        #region Fields
        public event colorSelected ColorSelected;
        public event HelpContextHandler HelpContextRequested;

        private const int Columns = 8;
        private const int Cell = 20;

        // Five rows of eight: dark shades, full colours, middle shades, bright colours and pale
        // tints, each row ending in a grey.
        internal static readonly Color[] StandardColors = new Color[]
        {
            Color.FromArgb(0, 0, 0), Color.FromArgb(153, 51, 0), Color.FromArgb(51, 51, 0), Color.FromArgb(0, 51, 0),
            Color.FromArgb(0, 51, 102), Color.FromArgb(0, 0, 128), Color.FromArgb(51, 51, 153), Color.FromArgb(51, 51, 51),
            Color.FromArgb(128, 0, 0), Color.FromArgb(255, 102, 0), Color.FromArgb(128, 128, 0), Color.FromArgb(0, 128, 0),
            Color.FromArgb(0, 128, 128), Color.FromArgb(0, 0, 255), Color.FromArgb(102, 102, 153), Color.FromArgb(128, 128, 128),
            Color.FromArgb(255, 0, 0), Color.FromArgb(255, 153, 0), Color.FromArgb(153, 204, 0), Color.FromArgb(51, 153, 102),
            Color.FromArgb(51, 204, 204), Color.FromArgb(51, 102, 255), Color.FromArgb(128, 0, 128), Color.FromArgb(153, 153, 153),
            Color.FromArgb(255, 0, 255), Color.FromArgb(255, 204, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0),
            Color.FromArgb(0, 255, 255), Color.FromArgb(0, 204, 255), Color.FromArgb(153, 51, 102), Color.FromArgb(192, 192, 192),
            Color.FromArgb(255, 153, 204), Color.FromArgb(255, 204, 153), Color.FromArgb(255, 255, 153), Color.FromArgb(204, 255, 204),
            Color.FromArgb(204, 255, 255), Color.FromArgb(153, 204, 255), Color.FromArgb(204, 153, 255), Color.FromArgb(255, 255, 255),
        };

        private Color color;
        private int[] customColors = new int[0];
        #endregion

        #region Constructors
        public ColorPicker()
            : this(StandardColors)
        {
        }

        internal ColorPicker(Color[] palette)
        {
            InitializeComponent();
            FillPalette(palette);
        }
        #endregion

        #region Properties
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// The colour dialog's custom colours, kept from one opening to the next.
        /// </summary>
        public int[] CustomColors
        {
            get { return customColors; }
            set { customColors = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Puts the captions in the language of the current UI culture.
        /// </summary>
        public void Localize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorPicker));
            resources.ApplyResources(btnMore, "btnMore");
        }

        /// <summary>
        /// Lays out one swatch per colour, row by row, with the button below the grid.
        /// </summary>
        private void FillPalette(Color[] palette)
        {
            for (int i = 0; i < palette.Length; i++)
            {
                Panel swatch = new Panel();
                swatch.BackColor = palette[i];
                swatch.BorderStyle = BorderStyle.FixedSingle;
                swatch.Location = new Point(4 + (i % Columns) * Cell, 4 + (i / Columns) * Cell);
                swatch.Size = new Size(Cell - 3, Cell - 3);
                swatch.Name = "swatch" + i;
                swatch.Click += new EventHandler(swatch_Click);
                toolTip1.SetToolTip(swatch, ColorTranslator.ToHtml(palette[i]));
                Controls.Add(swatch);
            }

            int rows = (palette.Length + Columns - 1) / Columns;
            btnMore.Location = new Point(4, 6 + rows * Cell);
            btnMore.Width = Columns * Cell - 3;
            Size = new Size(Columns * Cell + 5, btnMore.Bottom + 4);
        }

        private void SelectColor(Color c)
        {
            color = c;
            if (ColorSelected != null)
            {
                ColorSelected(this, new ColorSelectedArg(c));
            }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, new HelpContextEventArgs(GetType().Name, Name));
            }
            hevent.Handled = true;
        }
        #endregion

        #region Handlers
        private void swatch_Click(object sender, EventArgs e)
        {
            SelectColor(((Panel)sender).BackColor);
        }

        /// <summary>
        /// Any other colour comes from the colour dialog, which starts at the current colour and
        /// keeps the custom colours.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = color;
            colorDialog1.CustomColors = customColors;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                customColors = colorDialog1.CustomColors;
                SelectColor(colorDialog1.Color);
            }
        }
        #endregion
    }
}
