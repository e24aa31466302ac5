using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Raw intermediate figures for the compliance calculation; unlike the other containers it
    /// keeps no new or dirty state.
    /// </summary>
    public class ComplianceVIC90RawData
    {
        public ComplianceVIC90RawData() 
        {
            // MaxValue in every field marks "not yet computed", so a real zero stays
            // distinguishable from an unset value.
            AverageTherapyHours = Double.MaxValue;
            DayCode = Byte.MaxValue;
            NinetyDayDaysGreaterThanFour = Byte.MaxValue;
            BestThirtyDayIndex = Byte.MaxValue;
            BestThirtyDayDaysGreaterThanFour = Byte.MaxValue;
            NinetyDayDaysGreaterThanZero = Byte.MaxValue;
        }

        public bool AverageCode { get; set; }

        /// <summary>
        /// Day of the week needed by the compliance algorithm
        /// </summary>
        public byte DayCode { get; set; }

        public byte NinetyDayDaysGreaterThanFour { get; set; }

        /// <summary>
        /// Used during best 30-day calculation
        /// </summary>
        public byte BestThirtyDayIndex { get; set; }

        /// <summary>
        /// Used during best 30-day calculation
        /// </summary>
        public byte BestThirtyDayDaysGreaterThanFour { get; set; }

        public byte NinetyDayDaysGreaterThanZero { get; set; }

        /// <summary>
        /// Value that holds average therapy hours for the 
        /// patients
        /// </summary>
        public double AverageTherapyHours { get; set; }
    }
}
