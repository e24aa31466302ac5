using System;
using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Provides a list interface for modifying all of the containers
    /// present in the therapy data. This list is similar to a List<T>
    /// object and is considered type safe.
    /// </summary>
    [Serializable]
    public class DataContainerList<T> : BaseDataContainer, IList<T>, IEquatable<DataContainerList<T>> where T : BaseDataContainer, IEquatable<T>
    {
        private IList<T> listData;

        #region Constructors

        /// <summary>
        /// DataContainerList constructor
        /// </summary>
        public DataContainerList()
        {
            listData = new List<T>();
        }

        #endregion

        #region IList Interface

        /// <summary>
        /// Number of containers in the list
        /// </summary>
        public int Count
        {
            get
            {
                return listData.Count;
            }
        }

        /// <summary>
        /// Flag indicating whether a container in the list 
        /// is dirty
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // The list counts as dirty if it was itself changed (add, remove, clear, set) or
                // if any element reports dirty; the loop stops at the first dirty element.
                bool isTheDataDirty = base.IsDirty;
                foreach (T record in listData)
                {
                    if (record.IsDirty)
                    {
                        isTheDataDirty = true;
                        break;
                    }
                }
                return (isTheDataDirty);
            }
        }

        /// <summary>
        /// Index for retrieving a container from the list
        /// </summary>
        /// <param name="index">container index</param>
        /// <returns>type safe container object</returns>
        public T this[int index]
        {
            get
            {
                return (listData[index]);
            }
            // Replacing an element marks the list dirty, as Insert and Add do.
            set
            {
                listData[index] = value;
                MarkDirty();
            }
        }

        /// <summary>
        /// IndexOf the given object in this list
        /// </summary>
        /// <param name="item">object to find</param>
        /// <returns>index of the object if found, else -1</returns>
        public int IndexOf(T item)
        {
            return listData.IndexOf(item);
        }

        /// <summary>
        /// Insert the given object in he given index in this list
        /// </summary>
        /// <param name="index">index to insert the object</param>
        /// <param name="item">object to insert in the given index</param>
        public void Insert(int index, T item)
        {
            listData.Insert(index, item);
            MarkDirty();
        }

        /// <summary>
        /// Add an object to the list
        /// </summary>
        /// <param name="item">object to add</param>
        public void Add(T item)
        {
            // Null items are silently ignored rather than stored, so Count grows only for non-null
            // adds.
            if (item != null)
            {
                listData.Add(item);
                MarkDirty();
            }
        }

        /// <summary>
        /// Add a list of objects to the DataContainerList
        /// </summary>
        /// <param name="objList">List of objects</param>
        public void Add(IList<T> objList)
        {
            // An empty or null list is a no-op and leaves the dirty flag untouched; unlike the
            // single-item Add, null elements inside the list are added as they are.
            if (objList != null && objList.Count > 0)
            {
                foreach (T item in objList)
                {
                    listData.Add(item);
                }
                MarkDirty();
            }
        }

        /// <summary>
        /// Remove a container from the list
        /// </summary>
        /// <param name="item">container to remove</param>
        /// <returns>true if object was removed, else false</returns>
        public bool Remove(T item)
        {
            bool result = false;
            // The list is marked dirty whenever a non-null item is passed, even if nothing matched
            // and Remove returns false.
            if (item != null)
            {
                result = listData.Remove(item);
                MarkDirty();
            }
            return result;
        }

        /// <summary>
        /// Remove a container from the given list index
        /// </summary>
        /// <param name="index">index of container to remove</param>
        public void RemoveAt(int index)
        {
            listData.RemoveAt(index);
            MarkDirty();
        }

        /// <summary>
        /// Clear all the containers from the list
        /// </summary>
        public void Clear()
        {
            listData.Clear();
            MarkDirty();
        }

        /// <summary>
        /// Check if the List contains an object
        /// </summary>
        /// <param name="item">object to find</param>
        /// <returns>true if the object is found, else false</returns>
        public bool Contains(T item)
        {
            return listData.Contains(item);
        }

        /// <summary>
        /// Copy the contents of the current list to the given array
        /// </summary>
        /// <param name="array">array to copy to</param>
        /// <param name="arrayIndex">starting index of the array to copy to</param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            listData.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Flag indication if this object is read only
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return (listData.IsReadOnly);
            }
        }

        /// <summary>
        /// Mark all the containers present in the list as clean(not changed
        /// by the user and not saved in the database).
        /// </summary>
        public override void MarkClean()
        {
            // Cleaning cascades to every element, so IsDirty is false afterwards unless something
            // changes again.
            base.MarkClean();
            foreach (T record in listData)
            {
                record.MarkClean();
            }
        }

        /// <summary>
        /// Gets the generic enumerator of objects used to iterate the list
        /// </summary>
        /// <returns>an enumerator instance</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return (listData.GetEnumerator());
        }

        /// <summary>
        /// Gets the enumerator of objects used to iterate the list
        /// </summary>
        /// <returns>an enumerator instance</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (listData.GetEnumerator());
        }

        #endregion

        #region IEquatable Interface

        /// <summary>
        /// Compares this DataContainerList to the argument DataContainerList 
        /// and returns a value indicating whether they are the same
        /// </summary>
        /// <param name="other">the DataContainerList to compare to</param>
        /// <returns>true if this DataContainerList is equal to the 
        /// argument DataContainerList, false otherwise</returns>
        public bool Equals(DataContainerList<T> other)
        {
            // Equality is ordered and element-wise: same count and each pair equal by T.Equals;
            // dirty and new flags are not compared. Passing null throws.
            bool result = true;
            if (listData.Count == other.listData.Count)
            {
                for (int i = 0; i < listData.Count; ++i)
                {
                    T record = listData[i];
                    if (!record.Equals(other.listData[i]))
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        #endregion
    }
}
