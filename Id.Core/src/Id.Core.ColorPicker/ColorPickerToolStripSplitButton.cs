/*
 * Wraps one ColorPicker in the drop-down of a split button and passes its picks on as this
 * button's ColorSelected event. A pick in the palette closes the drop-down and sends that colour
 * on. A click on the button part sends the picker's current colour again, and Color reads and
 * writes that same colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Id.Core.ColorPicker
{
    /// <summary>
    /// The colour picker as a tool strip split button: the drop-down holds the palette, and the
    /// button itself applies the colour picked last again. Either way ColorSelected is raised.
    /// </summary>
    public class ColorPickerToolStripSplitButton : ToolStripSplitButton
    {
        #region Types
        public delegate void colorSelected(object sender, ColorSelectedArg e);
        #endregion

        #region Fields
        public event colorSelected ColorSelected;

        /// <summary>
        /// The only palette, hosted in the drop-down; it also holds the current colour, so this
        /// class keeps no colour field of its own.
        /// </summary>
        private ColorPicker picker = new ColorPicker();
        #endregion

        #region Constructor
        public ColorPickerToolStripSplitButton()
        {
            // Starts at black, so a button click before any pick raises black.
            picker.Color = Color.Black;
            picker.ColorSelected += new ColorPicker.colorSelected(picker_ColorSelected);
            DropDownItems.Add(new ToolStripControlHost(picker));
        }
        #endregion

        #region Properties
        public Color Color
        {
            get { return picker.Color; }
            set { picker.Color = value; }
        }
        #endregion

        #region Methods
        private void OnColorSelected(Color c)
        {
            if (ColorSelected != null)
            {
                ColorSelected(this, new ColorSelectedArg(c));
            }
        }

        /// <summary>
        /// Raises the colour last picked without opening the drop-down, after the base click
        /// handling has run.
        /// </summary>
        protected override void OnButtonClick(EventArgs e)
        {
            base.OnButtonClick(e);
            OnColorSelected(picker.Color);
        }
        #endregion

        #region Handlers
        private void picker_ColorSelected(object sender, ColorSelectedArg e)
        {
            HideDropDown();
            OnColorSelected(e.Color);
        }
        #endregion
    }
}
