/*
 * Mirrors the pair list in _pairs: the overridden InsertItem, SetItem, RemoveItem and ClearItems
 * update the map before the base class changes the list and notifies. Every inserted pair gets
 * Owner set, so its Value setter can reach RaiseItemChanged. The indexer's setter therefore
 * changes a present key through its pair and adds an absent one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace C1.Win.Collections.ObjectModel
{
    /// <summary>
    /// Event data naming the item whose value changed.
    /// </summary>
    public class ItemChangedEventArgs<TItem> : EventArgs
    {
        public ItemChangedEventArgs(TItem item)
        {
            Item = item;
        }

        public TItem Item { get; }
    }

    /// <summary>
    /// A key and a value that reports changes of the value to its dictionary.
    /// </summary>
    public class ObservableKeyValuePair<TKey, TValue>
    {
        private TValue _value;

        public ObservableKeyValuePair(TKey key, TValue value)
        {
            Key = key;
            // The field is set, not Value, so constructing a pair never raises ItemChanged.
            _value = value;
        }

        internal ObservableDictionary<TKey, TValue> Owner { get; set; }

        public TKey Key { get; }

        public TValue Value
        {
            get { return _value; }
            set
            {
                // Only a real change notifies: setting 5 over 5 raises nothing, and a pair with no
                // Owner changes silently.
                if (!EqualityComparer<TValue>.Default.Equals(_value, value))
                {
                    _value = value;
                    Owner?.RaiseItemChanged(this);
                }
            }
        }
    }

    /// <summary>
    /// An observable list of key/value pairs with dictionary lookup. Adding, removing and clearing
    /// raise CollectionChanged; changing the value of an existing key raises ItemChanged instead.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : ObservableCollection<ObservableKeyValuePair<TKey, TValue>>
    {
        /// <summary>
        /// Holds the same pairs as Items, by key; keys stay unique because Dictionary.Add throws on
        /// a duplicate.
        /// </summary>
        private readonly Dictionary<TKey, ObservableKeyValuePair<TKey, TValue>> _pairs = new Dictionary<TKey, ObservableKeyValuePair<TKey, TValue>>();

        public event EventHandler<ItemChangedEventArgs<ObservableKeyValuePair<TKey, TValue>>> ItemChanged;

        public ICollection<TKey> Keys
        {
            get { return _pairs.Keys; }
        }

        public TValue this[TKey key]
        {
            // A missing key throws KeyNotFoundException.
            get { return _pairs[key].Value; }
            set
            {
                if (_pairs.TryGetValue(key, out var pair))
                {
                    pair.Value = value;
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public bool ContainsKey(TKey key)
        {
            return _pairs.ContainsKey(key);
        }

        public void Add(TKey key, TValue value)
        {
            Add(new ObservableKeyValuePair<TKey, TValue>(key, value));
        }

        protected virtual void OnItemChanged(ItemChangedEventArgs<ObservableKeyValuePair<TKey, TValue>> e)
        {
            ItemChanged?.Invoke(this, e);
        }

        internal void RaiseItemChanged(ObservableKeyValuePair<TKey, TValue> pair)
        {
            OnItemChanged(new ItemChangedEventArgs<ObservableKeyValuePair<TKey, TValue>>(pair));
        }

        protected override void InsertItem(int index, ObservableKeyValuePair<TKey, TValue> item)
        {
            // Runs before base.InsertItem, so a duplicate key throws before the list changes or
            // CollectionChanged fires.
            _pairs.Add(item.Key, item);
            item.Owner = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ObservableKeyValuePair<TKey, TValue> item)
        {
            // The old key leaves the map first, so replacing a pair with one of the same key
            // succeeds.
            _pairs.Remove(Items[index].Key);
            _pairs.Add(item.Key, item);
            item.Owner = this;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            _pairs.Remove(Items[index].Key);
            base.RemoveItem(index);
        }

        /// <summary>
        /// Clearing an empty dictionary changes nothing and raises nothing.
        /// </summary>
        protected override void ClearItems()
        {
            if (Count > 0)
            {
                // The map is emptied before the base raises its reset notification, so handlers
                // see both empty.
                _pairs.Clear();
                base.ClearItems();
            }
        }
    }
}
