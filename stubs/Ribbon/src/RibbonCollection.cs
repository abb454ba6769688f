// Stands in for the item, panel and tab collections of the outside ribbon library: a list that tells its
// owner when something is added (to set the owner on it) and when it changes (to redraw).
using System.Collections.ObjectModel;

namespace System.Windows.Forms
{
    public class RibbonCollection<T> : Collection<T>
    {
        #region Fields
        private readonly Action<T> added;
        private readonly Action changed;
        #endregion

        #region Constructor
        internal RibbonCollection(Action<T> added, Action changed)
        {
            this.added = added;
            this.changed = changed;
        }
        #endregion

        #region Overrides
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added?.Invoke(item);
            changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed?.Invoke();
        }
        #endregion
    }
}
