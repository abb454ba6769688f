using System;
using System.Collections.Generic;
using System.IO;
using Id.Core.HelpContext;

namespace Id.Core.ImageViewer
{
    /// <summary>
    /// The viewer window: one image at a time with its number, and buttons to the previous and
    /// the next image. Going to an image hands it to the viewer, which tells the host.
    /// </summary>
    public partial class ImageViewerForm : FormHelpContextEx
    {
        private ImageViewer viewer;
        private List<MyPic> pictures;
        private int index;

        internal ImageViewerForm(ImageViewer viewer, List<MyPic> pictures, int index)
        {
            InitializeComponent();
            this.viewer = viewer;
            this.pictures = pictures;
            ShowPicture(index);
        }

        #region Handlers
        private void btnPrev_Click(object sender, EventArgs e)
        {
            SelectPicture(index - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SelectPicture(index + 1);
        }

        private void ImageViewerForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
            }
        }
        #endregion

        #region Methods
        private void SelectPicture(int i)
        {
            ShowPicture(i);
            viewer.OnImageSelected(pictures[index]);
        }

        /// <summary>
        /// Shows the image at the index. The picture is read into memory, so the temp file stays
        /// free to be deleted.
        /// </summary>
        private void ShowPicture(int i)
        {
            index = i;
            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
                picImage.Image = null;
            }
            if (pictures[index].FileName.Length > 0)
            {
                picImage.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(pictures[index].FileName)));
            }
            lblNumber.Text = (index + 1) + " / " + pictures.Count;
            btnPrev.Enabled = index > 0;
            btnNext.Enabled = index < pictures.Count - 1;
        }
        #endregion
    }
}
