using System;

namespace Id.Core.ImageViewer
{
    /// <summary>
    /// An image of the document by its text position and id. Pictures sort by text position, so
    /// a sorted list runs through the images in the order they stand in the text.
    /// </summary>
    public class MyPic : IComparable<MyPic>
    {
        public MyPic(int textPos)
        {
            this.TextPos = textPos;
        }

        public int TextPos { get; private set; }

        public int Id { get; set; }

        /// <summary>
        /// The copy of the picture the document holds, in the viewer's temp folder.
        /// </summary>
        public string FileName { get; set; }

        public int CompareTo(MyPic other)
        {
            return TextPos.CompareTo(other.TextPos);
        }
    }
}
