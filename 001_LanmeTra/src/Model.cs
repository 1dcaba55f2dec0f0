/*
 * A keyed collection of values, each stored under its own ID, that raises events as items are
 * added or removed. Add and Remove raise one event per item. AddRange calls AddObjectsBegin so
 * that each Add records its item instead of raising ObjectAdded, then AddObjectsEnd raises a
 * single ObjectsAdded with every item that was actually added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanmeTra
{
    public abstract class Model<TKey, TValue> where TValue : IModelKey<TKey>
    {
        public event EventHandler<DataEventArgs<TValue>>    ObjectAdded;
        public event EventHandler<DataEventArgs<TValue[]>>  ObjectsAdded;
        public event EventHandler<DataEventArgs<TKey>>      ObjectRemoved;
        /// <summary>
        /// No method in this class calls OnObjectsRemoved; RemoveAll raises ObjectRemoved for each
        /// key instead.
        /// </summary>
        public event EventHandler<DataEventArgs<TKey[]>>    ObjectsRemoved;

        List<TValue> _addedValues = new List<TValue>();
        protected TValue[] AddedObjects => _addedValues.ToArray();
        protected bool IsAddObjectsBegin { get; set; }
        protected Dictionary<TKey, TValue> Data { get; set; }

        public Model()
        {
            Data = new Dictionary<TKey, TValue>();
        }

        protected virtual void OnObjectAdded(DataEventArgs<TValue> e)
        {
            // During a batch, ObjectAdded is not raised for the item; the item waits in
            // _addedValues for ObjectsAdded.
            if (IsAddObjectsBegin)
                _addedValues.Add(e.Data);
            else
                ObjectAdded?.Invoke(this, e);
        }

        protected virtual void OnObjectsAdded(DataEventArgs<TValue[]> e)
        {
            ObjectsAdded?.Invoke(this, e);
        }

        protected virtual void OnObjectRemoved(DataEventArgs<TKey> e)
        {
            ObjectRemoved?.Invoke(this, e);
        }

        protected virtual void OnObjectsRemoved(DataEventArgs<TKey[]> e)
        {
            ObjectsRemoved?.Invoke(this, e);
        }

        public int Count => Data.Count;

        protected virtual void AddObjectsBegin()
        {
            _addedValues.Clear();
            IsAddObjectsBegin = true;
        }

        protected virtual void AddObjectsEnd()
        {
            IsAddObjectsBegin = false;
            // Raised even when nothing was added; for example, AddRange(null) sends an empty
            // array.
            OnObjectsAdded(new DataEventArgs<TValue[]>(_addedValues.ToArray()));
            _addedValues.Clear();
        }

        /// <summary>
        /// A missing key throws KeyNotFoundException, as the dictionary indexer does; use Exist to
        /// check first.
        /// </summary>
        public virtual TValue this[TKey key] => Data[key];

        public virtual TValue At(int index)
        {
            // Walks the dictionary up to index on each call. Its order is the dictionary's
            // enumeration order, which is not guaranteed to be insertion order.
            return Data.ElementAt(index).Value;
        }

        public virtual bool Exist(TKey key)
        {
            return Data.ContainsKey(key);
        }

        public virtual TKey[] Keys => Data.Keys.ToArray();

        public virtual TValue[] Objects => Data.Values.ToArray();

        public virtual void Add(TValue value)
        {
            // An item whose ID is already present is ignored without any event, so it is also left
            // out of a batch's ObjectsAdded.
            if (!Exist(value.ID))
            {
                Data.Add(value.ID, value);
                OnObjectAdded(new DataEventArgs<TValue>(value));
            }
        }

        public virtual void AddRange(IEnumerable<TValue> values)
        {
            AddObjectsBegin();
            if(values != null)
                foreach(var value in values)
                    Add(value);
            AddObjectsEnd();
        }

        public virtual void Remove(TKey key)
        {
            if (Exist(key))
            {
                // Raised before removal, so handlers can still look up the value by key.
                OnObjectRemoved(new DataEventArgs<TKey>(key));
                Data.Remove(key);
            }
        }

        public virtual void RemoveAll()
        {
            foreach (var item in Data)
                OnObjectRemoved(new DataEventArgs<TKey>(item.Key));
            Data.Clear();
        }

    }


}
