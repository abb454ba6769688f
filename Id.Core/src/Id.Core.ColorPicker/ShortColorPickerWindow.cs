/*
 * A pop-up form around one colour picker, placed at a screen point with a border style that the
 * caller chooses. The picker's event argument is passed on unchanged through ColorSelectedShort,
 * and then the form closes. When the form loses activation it also closes, so a click elsewhere
 * dismisses it without raising the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Id.Core.ColorPicker
{
    /// <summary>
    /// A small pop-up window with the sixteen highlight colours, opened at a screen point. Picking
    /// a colour raises ColorSelectedShort and closes the window; so does leaving it.
    /// </summary>
    public partial class ShortColorPickerWindow : Form
    {
        #region Fields
        public event ColorPicker.colorSelected ColorSelectedShort;

        private static readonly Color[] ShortColors = new Color[]
        {
            Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 0, 255),
            Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 128, 128),
            Color.FromArgb(0, 128, 0), Color.FromArgb(128, 0, 128), Color.FromArgb(128, 0, 0), Color.FromArgb(128, 128, 0),
            Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192), Color.FromArgb(0, 0, 0), Color.FromArgb(255, 255, 255),
        };
        #endregion

        #region Constructor
        public ShortColorPickerWindow(Point location, FormBorderStyle borderStyle)
        {
            InitializeComponent();
            this.FormBorderStyle = borderStyle;
            this.Location = location;
            // Runs after InitializeComponent, so the client area takes the designer size of
            // colorPicker1 and the chosen border is added around it.
            this.ClientSize = colorPicker1.Size;
        }
        #endregion

        #region Handlers
        private void colorPicker1_ColorSelected(object sender, ColorSelectedArg e)
        {
            if (ColorSelectedShort != null)
            {
                ColorSelectedShort(this, e);
            }
            // Closes only after the handlers have run, so they run while the window is still open.
            Close();
        }

        private void ShortColorPickerWindow_Deactivate(object sender, EventArgs e)
        {
            // The window never stays open behind another one; a deactivation always ends it.
            Close();
        }
        #endregion
    }
}
