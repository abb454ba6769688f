// Stands in for RibbonDescriptionMenuItem of the outside ribbon library: a menu button that shows a line of
// description under its text.
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// A button whose view text, after each base view update, gains Description on a second line
    /// when Description is not empty.
    /// </summary>
    public class RibbonDescriptionMenuItem : RibbonButton
    {
        #region Fields
        private string description;
        #endregion

        #region Constructors
        public RibbonDescriptionMenuItem()
        {
        }

        public RibbonDescriptionMenuItem(string text, string description) : this()
        {
            Text = text;
            Description = description;
        }
        #endregion

        #region Properties
        public string Description
        {
            get { return description; }
            set { description = value; UpdateView(); }
        }

        public Rectangle DescriptionBounds { get; set; }
        #endregion

        #region Views
        internal override void UpdateView()
        {
            base.UpdateView();
            if (view != null && !string.IsNullOrEmpty(Description))
            {
                view.Text = Text + "\n" + Description;
            }
        }
        #endregion
    }
}
