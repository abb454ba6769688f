/*
 * Checks that the thumbnail builder adds one picture per page of a text control to a flow panel,
 * stacked top to bottom. It also checks that clicking a picture reports its 1-based page and moves
 * the editor's caret to that page's start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Id.Core.Thumb;
using TXTextControl;
using Xunit;

namespace Id.Tests
{
    public class ThumbTests
    {
        [Fact]
        public void ThreePageDocument_GivesThreeThumbnails_ClickingTheSecondGoesToItsPage()
        {
            TextControl tx = new TextControl();
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Size = new Size(200, 800);
            // Character 12, a form feed, breaks pages; "First page" has 10 characters, so page 2
            // begins at offset 11.
            tx.Text = "First page" + (char)12 + "Second page" + (char)12 + "Third page";
            Thumb thumb = new Thumb(tx, panel);
            List<int> pages = new List<int>();
            thumb.ThumbPageSelected += (s, e) => pages.Add(e.Page);

            thumb.ShowThumb();
            Assert.Equal(3, panel.Controls.Count);
            PictureBox second = (PictureBox)panel.Controls[1];
            Assert.True(second.Top > panel.Controls[0].Bottom);
            Assert.NotNull(second.Image);

            // Invokes the protected OnClick on the second picture, as a user's click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(second, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { 2 }, pages);
            Assert.Equal("First page".Length + 1, tx.SelectionStart);
        }
    }
}
