/*
 * Checks that the image viewer over a TextControl steps through its images in text order and
 * reports each step. Two 4 by 4 single-colour PNGs are placed at character positions 2 and 1, and
 * then the viewer is opened. Its load handler reads the form's private controls by reflection,
 * records the counter label with the top-left pixel colour, clicks Next, records again and closes
 * the form. The assertions then check the events, the kept form size and the saved image file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.ImageViewer;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class ImageViewerTests
    {
        /// <summary>
        /// Reads a private instance field by reflection; an unknown name makes GetField return null
        /// and the call throw, which fails the test.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static string WritePng(string dir, string name, Color color)
        {
            string path = Path.Combine(dir, name);
            // Every pixel of the bitmap has the one colour, so the pixel at (0, 0) tells which
            // file is on screen.
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void TwoImages_ShownInTextOrder_GoingToTheNextRaisesItsId()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            TextControl tx = new TextControl();
            tx.Text = "ab";
            TXTextControl.Image second = new TXTextControl.Image(WritePng(dir, "b.png", Color.Blue), 0);
            TXTextControl.Image first = new TXTextControl.Image(WritePng(dir, "a.png", Color.Red), 0);
            // The blue image is added first, at position 2, and the red one at position 1. The
            // expected first entry "1 / 2 FFFF0000" therefore shows that the viewer orders images
            // by text position, not by insertion order.
            tx.Images.Add(second, TXTextControl.HorizontalAlignment.Left, 2, ImageInsertionMode.AsCharacter);
            tx.Images.Add(first, TXTextControl.HorizontalAlignment.Left, 1, ImageInsertionMode.AsCharacter);
            first.ID = 1;
            second.ID = 2;

            ImageViewer viewer = new ImageViewer(tx, Path.Combine(dir, "user~ipsx1"));
            List<int> selected = new List<int>();
            List<string> seen = new List<string>();
            int closed = 0;
            viewer.ImageVieverSelected += (s, e) => selected.Add(e.ImageId);
            viewer.ImageViewerFormClosed += (s, e) => closed++;
            viewer.ImageViewerLoaded += (s, e) =>
            {
                Form form = Get<Form>(viewer, "form");
                Label number = Get<Label>(form, "lblNumber");
                PictureBox pic = Get<PictureBox>(form, "picImage");
                seen.Add(number.Text + " " + ((Bitmap)pic.Image).GetPixel(0, 0).ToArgb().ToString("X"));
                Get<Button>(form, "btnNext").PerformClick();
                seen.Add(number.Text + " " + ((Bitmap)pic.Image).GetPixel(0, 0).ToArgb().ToString("X"));
                form.Close();
            };

            viewer.ShowForm(new Point(10, 20), new Size(320, 300));
            Assert.Equal(new[] { "1 / 2 FFFF0000", "2 / 2 FF0000FF" }, seen);
            // Only the Next click raised a selection, and it carried the ID of the blue image.
            Assert.Equal(new[] { 2 }, selected);
            Assert.Equal(1, closed);
            Assert.Equal(new Size(320, 300), viewer.FormSize);
            // The viewer writes the shown image as "<ID>.png" into a folder named after the given
            // path plus "_Images".
            Assert.True(File.Exists(Path.Combine(dir, "user~ipsx1_Images", "2.png")));

            // Opened on an image (a double click in the text), the viewer starts at that image.
            seen.Clear();
            // The third argument is the image ID to open on, so the first entry is already the
            // blue image.
            viewer.ShowForm(new Point(10, 20), new Size(320, 300), 2);
            Assert.Equal("2 / 2 FF0000FF", seen[0]);
            Directory.Delete(dir, true);
        }
    }
}
