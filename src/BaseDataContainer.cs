using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Interface exposed by all data containers
    /// </summary>
    [Serializable]
    public abstract class BaseDataContainer
    {
        /// <summary>
        /// Flag indicating that this object was just created and is not yet saved in the database
        /// </summary>
        public virtual bool IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                isNew = value;
            }
        }

        /// <summary>
        /// Flag indicating that this object was changed in the user interface
        /// </summary>
        public virtual bool IsDirty
        {
            get
            {
                return (isDirty);
            }
            set
            {
                isDirty = value;
            }
        }

        /// <summary>
        /// Mark this object as new. This means that it has not been
        /// saved in the patient database it's a part of
        /// </summary>
        public void MarkNew()
        {
            isNew = true;
        }

        /// <summary>
        /// Mark this object as old. This means that it has been saved
        /// in the patient database it's a part of
        /// </summary>
        public void MarkOld()
        {
            // Clearing dirty together with new means a just-saved object reports no pending
            // changes.
            this.isNew = false;
            this.isDirty = false;
        }

        /// <summary>
        /// Mark this object as containing data that has been changed 
        /// by the user (dirty) and not saved in the database
        /// </summary>
        public void MarkDirty()
        {
            isDirty = true;
        }

        /// <summary>
        /// Mark this object as containing data that is clean, meaning
        /// it has no unsaved changes
        /// </summary>
        public virtual void MarkClean()
        {
            isDirty = false;
        }

        /// <summary>
        /// A container starts out both new and dirty, so freshly built objects count as unsaved
        /// until MarkOld is called.
        /// </summary>
        private bool isNew = true;

        private bool isDirty = true;

        /// <summary>
        /// Constructor
        /// </summary>
        protected BaseDataContainer()
        {
        }
    }
}
