// Stand-in for TX Text Control's TXTextControl.Image (own code, written from the program's calls): an image in a
// TextControl, loaded from a file or from a System.Drawing.Image.
namespace TXTextControl
{
    public class Image
    {
        #region Fields

        /// <summary>
        /// The character that holds an image's place in the text.
        /// </summary>
        internal const char Character = '\uFFFC';

        private string fileName = string.Empty;
        private System.Drawing.Image picture;

        #endregion

        #region Constructors

        public Image()
        {
        }

        public Image(string fileName, int filterIndex)
        {
            this.fileName = fileName;
        }

        public Image(System.Drawing.Image picture)
        {
            this.picture = picture;
        }

        #endregion

        #region Properties

        public int ID { get; set; }

        /// <summary>
        /// 1-based text position of the image character.
        /// </summary>
        public int TextPosition { get; internal set; }

        /// <summary>
        /// The picture as PNG data, which the control's RTF keeps.
        /// </summary>
        internal string Data
        {
            get
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    Picture.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    return System.Convert.ToBase64String(ms.ToArray());
                }
            }
            set
            {
                picture = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(value)));
            }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public int ExportFilterIndex { get; set; }
        public string ExportFileName { get; set; } = string.Empty;
        public int HorizontalScaling { get; set; } = 100;
        public int VerticalScaling { get; set; } = 100;
        public ImageInsertionMode InsertionMode { get; set; } = ImageInsertionMode.AsCharacter;

        /// <summary>
        /// The image's size in twips.
        /// </summary>
        public System.Drawing.Size Size
        {
            get
            {
                if (Picture == null)
                {
                    return System.Drawing.Size.Empty;
                }
                float dpiX = Picture.HorizontalResolution > 0 ? Picture.HorizontalResolution : 96f;
                float dpiY = Picture.VerticalResolution > 0 ? Picture.VerticalResolution : 96f;
                return new System.Drawing.Size((int)(Picture.Width * 1440 / dpiX), (int)(Picture.Height * 1440 / dpiY));
            }
        }

        internal System.Drawing.Image Picture
        {
            get
            {
                if (picture == null && System.IO.File.Exists(fileName))
                {
                    picture = System.Drawing.Image.FromFile(fileName);
                }
                return picture;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the picture the document holds to the stream in the given format.
        /// </summary>
        public void Save(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            Picture.Save(stream, format);
        }

        #endregion
    }
}
