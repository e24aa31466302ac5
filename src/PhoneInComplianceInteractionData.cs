using System;
using Encore.Logger;
using Encore.Utilities;


namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Contains Phone In Compliance interaction data.
    /// </summary>
    public class PhoneInComplianceInteractionData : InteractionData, IEquatable<PhoneInComplianceInteractionData>
    {
        /// <summary>
        /// Every setter below changes the field and calls MarkDirty only when the value actually
        /// differs. Assigning the current value leaves the dirty state alone.
        /// </summary>
        private double totalTherapyHours;
        private int totalSessions4Hours;
        private int checksum;
        private int humidifierSetting;
        private double totalBlowerHours;
        private DateTime therapyStartDate;
        /// <summary>
        /// This starts as true, so a new instance counts as complete until something sets it false.
        /// </summary>
        private bool complianceDataComplete = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public PhoneInComplianceInteractionData()
        {
        }

        /// <summary>
        /// Gets or sets the Total Therapy Hours.
        /// </summary>
        /// <value>The Total Therapy Hours.</value>
        public double TotalTherapyHours
        {
            get
            {
                return totalTherapyHours;
            }
            set
            {
                // This is an exact double comparison, so any tiny difference, such as 1.0 against
                // 1.0000001, marks the object dirty.
                if (totalTherapyHours != value)
                {
                    totalTherapyHours = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Total number of 4 hour or longer sessions.
        /// </summary>
        /// <value>The Total number of 4 hour or longer sessions.</value>
        public int TotalSessions4Hours
        {
            get
            {
                return totalSessions4Hours;
            }
            set
            {
                if (totalSessions4Hours != value)
                {
                    totalSessions4Hours = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// This is a calculated number based on the therapy and
        /// the humidifier or blower use hours.  This number is used
        /// to determine whether the results have been edited.
        /// </summary>
        /// <value>The Checksum.</value>
        public int Checksum
        {
            // This value is stored as supplied and never recomputed here. Changing hours does not
            // update it.
            get
            {
                return checksum;
            }
            set
            {
                if (checksum != value)
                {
                    checksum = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Humidifier setting.
        /// </summary>
        /// <value>The Humidifier setting.</value>
        public int HumidifierSetting
        {
            get
            {
                return humidifierSetting;
            }
            set
            {
                if (humidifierSetting != value)
                {
                    humidifierSetting = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Total Blower Hours.
        /// </summary>
        /// <value>The Total Blower Hours.</value>
        public double TotalBlowerHours
        {
            get
            {
                return totalBlowerHours;
            }
            set
            {
                if (totalBlowerHours != value)
                {
                    totalBlowerHours = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Therapy Start Date.
        /// </summary>
        /// <value>The Therapy Start Date.</value>
        public DateTime TherapyStartDate
        {
            get
            {
                return therapyStartDate;
            }
            set
            {
                // This compares the full DateTime, including ticks. Equals instead uses
                // Utility.AreDatesEqual, so a change here can mark the object dirty without making
                // it unequal.
                if (therapyStartDate != value)
                {
                    therapyStartDate = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>
        /// Flag indicating whether all of the results were entered correctly
        /// </summary>
        public bool ComplianceDataComplete
        {
            get
            {
                return this.complianceDataComplete;
            }
            set
            {
                if (this.complianceDataComplete != value)
                {
                    this.complianceDataComplete = value;
                    this.MarkDirty();
                }
            }
        }

        /// <summary>
        /// Gets the type of the current <see cref="InteractionData"/> instance.
        /// </summary>
        /// <value>The type of the <see cref="InteractionData"/> instance.</value>
        public override InteractionTypes InteractionType
        {
            get
            {
                return InteractionTypes.PhoneInCompliance;
            }
        }

        #region IEquatable<PhoneInComplianceInteractionData> Members

        /// <summary>
        /// Determines whether the current <see cref="PhoneInComplianceInteractionData"/> is equal to the specified <see cref="PhoneInComplianceInteractionData"/>.
        /// </summary>
        /// <param name="other">The <see cref="PhoneInComplianceInteractionData"/> to test for equality.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="PhoneInComplianceInteractionData"/> is equal to the current <see cref="PhoneInComplianceInteractionData"/>; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(PhoneInComplianceInteractionData other)
        {
            bool isEqual = false;

            // The base comparison runs first, and a null other is expected to fail there before
            // any field of other is read.
            if (base.Equals(other))
            {
                // The hour fields are compared as exact doubles, so values that differ only by
                // rounding are unequal.
                if (checksum == other.checksum
                    && humidifierSetting == other.humidifierSetting
                    && Utility.AreDatesEqual(therapyStartDate, other.therapyStartDate)
                    && totalBlowerHours == other.totalBlowerHours
                    && totalSessions4Hours == other.totalSessions4Hours
                    && totalTherapyHours == other.totalTherapyHours
                    && ComplianceDataComplete == other.ComplianceDataComplete)
                {
                    isEqual = true;
                }
            }

            return isEqual;
        }

        #endregion
    }
}
