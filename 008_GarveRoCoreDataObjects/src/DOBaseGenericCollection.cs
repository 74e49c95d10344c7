/*
 * Keeps an ordered, non-generic list of DOBaseGeneric objects on top of CollectionBase, with
 * single-item and whole-collection forms of add, insert, remove and replace. Add skips null items,
 * and every successful Add or Insert clears IsSorted, which only Sort sets again after ordering
 * the inner list with a caller-supplied comparer. Move repositions one item by an offset clamped
 * to the list bounds, and the persistence-status methods forward their call to each contained
 * object.
 */
using System;
using System.Collections;

namespace GarveRo.Core.DataObjects
{
    [Serializable]
    public class DOBaseGenericCollection : CollectionBase
    {
        public DOBaseGenericCollection()
        {
        }

        #region Indexer
        public virtual DOBaseGeneric this[int index]
        {
            get { return (DOBaseGeneric)this.List[index]; }
            set { this.List[index] = value; }
        }
        #endregion Indexer

        #region Set()
        /// <summary>
        /// Replace all the DOBaseGeneric instances in this collection with the passed dataObject.
        /// </summary>
        /// <param name="dataObject"></param>
        public void Set(DOBaseGeneric dataObject)
        {
            // Because Add ignores null, Set(null) leaves the collection empty.
            this.Clear();
            this.Add(dataObject);
        }

        /// <summary>
        /// Replace all the DOBaseGeneric instances in this collection with the passed dataObjectCollection.
        /// </summary>
        /// <param name="dataObjectCollection"></param>
        public void Set(DOBaseGenericCollection dataObjectCollection)
        {
            this.Clear();
            this.Add(dataObjectCollection);
        }
        #endregion Set()

        #region Add()
        public void Add(DOBaseGeneric dataObject)
        {
            // Null items are dropped silently, so Count grows only for real objects.
            if (dataObject != null)
            {
                this.List.Add(dataObject);
                // Appending may break any earlier sort order, so the flag is cleared.
                this.IsSorted = false;
            }
        }

        public void Add(DOBaseGenericCollection dataObjectCollection)
        {
            foreach (DOBaseGeneric datumItem in dataObjectCollection)
                this.Add(datumItem);
        }
        #endregion Add()

        #region IndexOf()
        public int IndexOf(DOBaseGeneric dataObject)
        {
            return (this.List.IndexOf(dataObject));
        }
        #endregion IndexOf()

        #region Insert()
        public void Insert(int index, DOBaseGeneric dataObject)
        {
            this.List.Insert(index, dataObject);
            this.IsSorted = false;
        }

        public void Insert(int index, DOBaseGenericCollection dataObjectCollection)
        {
            // Inserting at index + i keeps the source order: inserting [a, b] at 1 into [x, y]
            // gives [x, a, b, y]. Unlike Add, this path does not filter null items.
            for (int i = 0; i < dataObjectCollection.Count; i++)
            {
                this.Insert(index + i, dataObjectCollection[i]);
            }
        }
        #endregion Insert()

        #region Remove()
        public void Remove(DOBaseGeneric dataObject)
        {
            this.List.Remove(dataObject);
        }

        public void Remove(DOBaseGenericCollection dataObjectCollection)
        {
            // Each item removes only its first match, and items not present are ignored.
            foreach (DOBaseGeneric datumItem in dataObjectCollection)
                this.Remove(datumItem);
        }
        #endregion Remove()

        #region Exists()
        public bool Contains(DOBaseGeneric dataObject)
        {
            return (this.List.Contains(dataObject));
        }
        #endregion Exists()

        #region Move()
        public virtual void Move(DOBaseGeneric dataObject, int delta)
        {
            // An item not in the list leaves the collection unchanged.
            int index = this.IndexOf(dataObject);

            if (index >= 0)
            {
                index += delta;

                // Removing first makes the upper clamp use the shortened Count; in [a, b, c, d],
                // Move(b, 5) gives 6, clamped to 3, so b ends last: [a, c, d, b]. Move(c, -4)
                // gives -2, clamped to 0.
                this.Remove(dataObject);

                if (index < 0)
                    index = 0;
                else if (index > this.Count)
                    index = this.Count;

                this.Insert(index, dataObject);
            }
        }
        #endregion Move()

        #region SetPersistenceStatusClean()
        public void SetPersistenceStatusClean(bool recursive)
        {
            // The recursive flag is passed unchanged to each object.
            foreach (DOBaseGeneric datumItem in this.List)
                datumItem.SetPersistenceStatusClean(recursive);
        }

        public void SetOriginalPersistenceStatusClean(bool recursive)
        {
            foreach (DOBaseGeneric datumItem in this.List)
                datumItem.SetOriginalPersistenceStatusClean(recursive);
        }
        #endregion SetPersistenceStatusClean()

        #region IsSorted
        private bool _isSorted;

        public bool IsSorted
        {
            get { return _isSorted; }
            private set { _isSorted = value; }
        }
        #endregion IsSorted

        #region Sort
        public void Sort(IComparer comparer)
        {
            // Sorting InnerList reorders items directly, without going through the List wrapper
            // used elsewhere.
            this.InnerList.Sort(comparer);
            this.IsSorted = true;
        }
        #endregion Sort
    }
}
