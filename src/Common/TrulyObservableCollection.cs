/*
 * Extends ObservableCollection so that notices to listeners can be held back while an edit is
 * open, then replaced by one Reset when it closes. IsEditing is the shared flag. AddRange,
 * ClearItems and BeginEdit/EndEdit set it, and OnCollectionChanged reads it before raising this
 * class's own CollectionChanged. The base class event is still raised for every change.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Valdeto.Anketa.Common
{
    public class TrulyObservableCollection<T> : ObservableCollection<T>, INotifyCollectionChanged
    {
        public TrulyObservableCollection() : base()
        {
        }

        public TrulyObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Adds every item with notices held back, then raises a single Reset notice for the whole
        /// batch (a bound collection view takes no multi-item Add), unless an edit was already
        /// open.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            var initialEditing = this.IsEditing;
            this.IsEditing = true;
            // Each base.Add still raises the base event for its item; only this class's event is
            // held back.
            foreach (var x in items)
                base.Add(x);
            this.IsEditing = initialEditing;
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void ClearItems()
        {
            // Copied first because the list is empty after clearing; the copy becomes the Reset
            // notice's OldItems.
            var oldItems = this.ToList();

            var initialEditing = this.IsEditing;
            this.IsEditing = true;
            base.ClearItems();
            this.IsEditing = initialEditing;

            // A plain Reset carries no OldItems, so the derived args type attaches them.
            this.OnCollectionChanged(new MyNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)
                                         {
                                             OldItems = oldItems
                                         });
        }

        public bool IsEditing { get; private set; }

        public void BeginEdit()
        {
            if (this.IsEditing == true)
                return;

            this.IsEditing = true;
        }

        /// <summary>
        /// Edits do not nest: two BeginEdit calls and one EndEdit close the edit, and a second
        /// EndEdit sends nothing.
        /// </summary>
        public void EndEdit()
        {
            if (this.IsEditing == false)
                return;

            this.IsEditing = false;
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (CollectionChanged != null)
            {
                if (this.IsEditing == false) 
                    CollectionChanged(this, e);
            }
        }

        /// <summary>
        /// Hides the base event; the explicit interface mapping below sends
        /// INotifyCollectionChanged subscribers here instead of to the base event.
        /// </summary>
        public new event NotifyCollectionChangedEventHandler CollectionChanged;

        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add { CollectionChanged += value; }
            remove { CollectionChanged -= value; }
        }
    }

    /// <summary>
    /// Event args whose OldItems can be set after construction. The setter also writes the base
    /// type's private field by reflection, and if that fails, only this type's OldItems holds the
    /// list.
    /// </summary>
    public class MyNotifyCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        private IList _oldItems;

        public MyNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action)
                : base(action)
        {
        }

        public MyNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList items)
                : base(action, items)
        {
            _oldItems = base.OldItems;
        }

        public new IList OldItems
        {
            get { return _oldItems; }
            set
            {
                _oldItems = value;
                try
                {
                    typeof(NotifyCollectionChangedEventArgs)
                        .GetField("_oldItems", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .SetValue(this, value);
                }
                catch { }
            }
        }
    }
}
