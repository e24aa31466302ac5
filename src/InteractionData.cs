using System;
using System.ComponentModel;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Base interaction data which is common for all types of
    /// patient interactions supported
    /// </summary>
    [Serializable]
    public abstract class InteractionData : BaseDataContainer, IEquatable<InteractionData>
    {
        private int interactionID; // Interaction record no in the database

        public int InteractionID
        {
            get
            {
                return interactionID;
            }
            set
            {
                // Each setter skips assignment when the value is unchanged, so only real changes
                // mark the record dirty.
                if (interactionID == value)
                {
                    return;
                }
                interactionID = value;
                MarkDirty();
            }
        }

        private int interactionCompanyID; // Interaction company id

        public int InteractionCompanyID
        {
            get
            {
                return interactionCompanyID;
            }
            set
            {
                if (interactionCompanyID == value)
                {
                    return;
                }
                interactionCompanyID = value;
                MarkDirty();
            }
        }

        private Guid interactionGUID; // Interaction Guide

        public Guid InteractionGUID
        {
            get
            {
                return interactionGUID;
            }
            set
            {
                if (interactionGUID == value)
                {
                    return;
                }
                interactionGUID = value;
                MarkDirty();
            }
        }

        private int patientID; // Patient ID

        public int PatientID
        {
            get
            {
                return patientID;
            }
            set
            {
                if (patientID == value)
                {
                    return;
                }
                patientID = value;
                MarkDirty();
            }
        }

        private DateTime interactionTime; // Time of the actual interaction

        public DateTime InteractionTime
        {
            get
            {
                return interactionTime;
            }
            set
            {
                if (interactionTime == value)
                {
                    return;
                }
                interactionTime = value;
                MarkDirty();
            }
        }

        private DateTime lastUpdateTime; // Interaction update time

        public DateTime LastUpdateTime
        {
            get
            {
                return lastUpdateTime;
            }
            set
            {
                if (lastUpdateTime == value)
                {
                    return;
                }
                lastUpdateTime = value;
                MarkDirty();
            }
        }

        private int createdByPersonID; // Created by Person

        public int CreatedByPersonID
        {
            get
            {
                return createdByPersonID;
            }
            set
            {
                if (createdByPersonID == value)
                {
                    return;
                }
                createdByPersonID = value;
                MarkDirty();
            }
        }

        private Guid createdByPersonGuid; // Created By Person Guid

        public Guid CreatedByPersonGuid
        {
            get
            {
                return createdByPersonGuid;
            }
            set
            {
                if (createdByPersonGuid == value)
                {
                    return;
                }
                createdByPersonGuid = value;
                MarkDirty();
            }
        }

        private string entityId; // EntityId

        public string EntityId
        {
            get
            {
                return entityId;
            }
            set
            {
                if (entityId == value)
                {
                    return;
                }
                entityId = value;
                MarkDirty();
            }
        }

        /// <summary>
        /// Type of the interaction
        /// </summary>
        public abstract InteractionTypes InteractionType
        {
            get;
        }

        /// <summary>
        /// Gets the free-text description of the interaction type
        /// ex: PatientNote, Nightsense
        /// </summary>
        public string InteractionTypeDescription
        {
            get
            {
                // The text comes from the TypeConverter registered for InteractionTypes, which may
                // map enum names to localized resource strings.
                return this.interactionTypeConverter.ConvertToString(this.InteractionType);
            }
        }

        /// <summary>
        /// Type converter to get free-text descriptions for the interaction
        /// types 
        /// ex: PatientNote, Nightsense
        /// </summary>
        private TypeConverter interactionTypeConverter =
            TypeDescriptor.GetConverter(typeof(InteractionTypes));

        /// <summary>
        /// Constructor
        /// </summary>
        protected InteractionData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="interactionTime">Time of interaction</param>
        protected InteractionData(DateTime interactionTime)
        {
            this.interactionTime = interactionTime;
            // Construction with a time marks the interaction dirty; the base already starts dirty,
            // so this only restates it.
            MarkDirty();
        }

        #region IEquatable Members

        public bool Equals(InteractionData other)
        {
            // Company id and entity id are not part of equality; the two times are compared with a
            // shared date helper rather than ==. A null argument is not equal.
            if (other != null &&
                this.createdByPersonGuid == other.createdByPersonGuid &&
                this.createdByPersonID == other.createdByPersonID &&
                this.interactionGUID == other.interactionGUID &&
                this.interactionID == other.interactionID &&
                Encore.Utilities.Utility.AreDatesEqual(this.interactionTime, other.interactionTime) &&
                Encore.Utilities.Utility.AreDatesEqual(this.lastUpdateTime, other.lastUpdateTime) &&
                this.patientID == other.patientID)
            {
                return (true);
            }
            return (false);
        }

        #endregion
    }
}
