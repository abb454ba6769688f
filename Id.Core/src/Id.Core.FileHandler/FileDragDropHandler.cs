/*
 * Sorts dropped file paths into two lists by trying to open each file. It first tries the file as
 * an image, then as XML that holds a comment equal to PF_COMMENT. The lists grow with each call to
 * CheckDraggedFiles until Reset clears them. The properties return the live lists, not copies.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Id.Core.FileHandler
{
    /// <summary>
    /// Sorts the files of a drag into images (files that load as a picture) and diagram files
    /// (XML with the "Problem Formulator" comment); other files are in neither list.
    /// </summary>
    public class FileDragDropHandler
    {
        #region Fields
        private const string PF_COMMENT = "Problem Formulator";

        private List<string> imageFiles = new List<string>();
        private List<string> diagramFiles = new List<string>();
        #endregion

        #region Properties
        public List<string> ImageFiles
        {
            get { return imageFiles; }
        }

        public List<string> DiagramFiles
        {
            get { return diagramFiles; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Forgets the files of the last drag.
        /// </summary>
        public void Reset()
        {
            imageFiles.Clear();
            diagramFiles.Clear();
        }

        /// <summary>
        /// The image test comes first, so a file that loads as a picture is never checked as a
        /// diagram. A path that appears twice is added twice. A null array throws.
        /// </summary>
        public void CheckDraggedFiles(string[] files)
        {
            foreach (string file in files)
            {
                if (IsImage(file))
                {
                    imageFiles.Add(file);
                }
                else if (IsDiagram(file))
                {
                    diagramFiles.Add(file);
                }
            }
        }

        /// <summary>
        /// Loading the whole file is the test. Any exception, such as a missing file or an unknown
        /// format, means the file is not an image, and the loaded image is disposed at once.
        /// </summary>
        private static bool IsImage(string file)
        {
            try
            {
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool IsDiagram(string file)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(file))
                {
                    while (reader.Read())
                    {
                        // Only an exact, case-sensitive match counts, and the scan stops at the
                        // first match. A read error before that match gives false.
                        if (reader.NodeType == XmlNodeType.Comment && reader.Value == PF_COMMENT)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        #endregion
    }
}
