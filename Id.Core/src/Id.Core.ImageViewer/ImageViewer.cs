using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Id.Core.HelpContext;
using TXTextControl;

namespace Id.Core.ImageViewer
{
    /// <summary>
    /// The image viewer: copies the images of a text control into its temp folder
    /// ("&lt;temp&gt;_Images") and shows them one by one, in text order, in a modal window. Going
    /// to an image tells the host its id, so the host can scroll the document to it.
    /// </summary>
    public class ImageViewer
    {
        #region Fields
        public event ImageViewerEventHandler ImageVieverSelected;
        public event EventHandler ImageViewerLoaded;
        public event EventHandler ImageViewerFormClosed;
        public event HelpContextHandler HelpContextRequested;

        private TextControl textControl;
        private string tmpPath;
        private ImageViewerForm form;
        private Point formLocation;
        private Size formSize;
        #endregion

        #region Constructor
        /// <summary>
        /// tmpPath is the temp name without extension; the images go to tmpPath + "_Images".
        /// </summary>
        public ImageViewer(TextControl textControl, string tmpPath)
        {
            this.textControl = textControl;
            this.tmpPath = tmpPath;
        }
        #endregion

        #region Properties
        public Point FormLocation
        {
            get { return formLocation; }
        }

        public Size FormSize
        {
            get { return formSize; }
        }
        #endregion

        #region Methods
        public void ShowForm(Point location, Size size)
        {
            ShowForm(location, size, 0);
        }

        /// <summary>
        /// Shows the window at the given place and size, starting with the image of the given id
        /// (the first image when no image has it), and returns when the window is closed.
        /// </summary>
        public void ShowForm(Point location, Size size, int id)
        {
            List<MyPic> pictures = ExportImages();
            int index = pictures.FindIndex(p => p.Id == id);

            form = new ImageViewerForm(this, pictures, Math.Max(index, 0));
            form.Location = location;
            form.Size = size;
            form.HelpContextRequested += new HelpContextHandler(form_HelpContextRequested);
            form.Shown += new EventHandler(form_Shown);
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            form.ShowDialog();
            form.Dispose();
            form = null;
        }

        /// <summary>
        /// Writes the picture the document holds of every image into the temp folder under its id
        /// and lists the images in text order.
        /// </summary>
        private List<MyPic> ExportImages()
        {
            string folder = tmpPath + "_Images";
            List<MyPic> pictures = new List<MyPic>();

            Directory.CreateDirectory(folder);
            foreach (TXTextControl.Image image in textControl.Images)
            {
                MyPic pic = new MyPic(image.TextPosition);
                pic.Id = image.ID;
                pic.FileName = Path.Combine(folder, image.ID + ".png");
                using (FileStream file = File.Create(pic.FileName))
                {
                    image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                }
                pictures.Add(pic);
            }
            pictures.Sort();
            return pictures;
        }

        internal void OnImageSelected(MyPic pic)
        {
            if (ImageVieverSelected != null)
            {
                ImageVieverSelected(this, new ImageViewerEventArgs(pic.Id));
            }
        }
        #endregion

        #region Handlers
        private void form_Shown(object sender, EventArgs e)
        {
            if (ImageViewerLoaded != null)
            {
                ImageViewerLoaded(this, EventArgs.Empty);
            }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            formLocation = form.Location;
            formSize = form.Size;
            if (ImageViewerFormClosed != null)
            {
                ImageViewerFormClosed(this, EventArgs.Empty);
            }
        }

        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(this, e);
            }
        }
        #endregion
    }
}
