/*
 * Drives the colour palette, the split button and the short picker window by clicking swatch
 * controls that are looked up by name. Reflection raises the clicks and reads private fields, so
 * nothing has to be shown on screen except the window whose placement is checked. Each check
 * records the colours passed to ColorSelected or ColorSelectedShort and compares the whole list,
 * so a missing or repeated event fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.ColorPicker;
using Xunit;

namespace Id.Tests
{
    public class ColorPickerTests
    {
        /// <summary>
        /// Control.OnClick is protected, so it is called through reflection. Invoke dispatches
        /// virtually, so a control's own override runs just as on a real click.
        /// </summary>
        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// GetField on the runtime type finds only private fields declared on that type, not those
        /// of its base classes. A wrong name gives null and then a NullReferenceException.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void PickingASwatch_RaisesColorSelectedWithIt_AlsoFromTheSplitButton()
        {
            ColorPicker picker = new ColorPicker();
            List<Color> picked = new List<Color>();
            picker.ColorSelected += (s, e) => picked.Add(e.Color);

            Click(picker.Controls["swatch9"]);
            Assert.Equal(new[] { Color.FromArgb(255, 102, 0) }, picked);
            // Picking a swatch must also set the picker's Color property, not just raise the
            // event.
            Assert.Equal(Color.FromArgb(255, 102, 0), picker.Color);

            // The split button picks from the same palette; its button applies the last colour again.
            ColorPickerToolStripSplitButton button = new ColorPickerToolStripSplitButton();
            List<Color> fromButton = new List<Color>();
            button.ColorSelected += (s, e) => fromButton.Add(e.Color);
            Click(Get<ColorPicker>(button, "picker").Controls["swatch16"]);
            // The button part is expected to raise ColorSelected again with the last picked
            // colour, which is why the list holds the same value twice.
            button.PerformButtonClick();
            Assert.Equal(new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(255, 0, 0) }, fromButton);
        }

        [Fact]
        public void ShortWindow_OpensAtThePoint_PickingRaisesColorSelectedShortAndCloses()
        {
            ShortColorPickerWindow window = new ShortColorPickerWindow(new Point(40, 50), FormBorderStyle.None);
            List<Color> picked = new List<Color>();
            window.ColorSelectedShort += (s, e) => picked.Add(e.Color);
            // Location is checked after Show, so the window must keep the point it was given
            // rather than being placed by the system.
            window.Show();
            Assert.Equal(new Point(40, 50), window.Location);

            Click(Get<ColorPicker>(window, "colorPicker1").Controls["swatch0"]);
            Assert.Equal(new[] { Color.FromArgb(255, 255, 0) }, picked);
            // Closing a form shown with Show disposes it, so IsDisposed shows the window closed
            // itself after the pick.
            Assert.True(window.IsDisposed);
        }
    }
}
