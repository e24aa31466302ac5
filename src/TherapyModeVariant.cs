using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// OBSOLETE: Enumeration to denote the variant(type) of therapy that was performed,
    /// Used, using PTD(Ay), our current (after Therapy mode, which comprises the broad category)
    /// method to categorize therapy modes into sub categories.
    /// Preserving for backwards compatibility only.
    /// </summary>
    [Obsolete("This enum is deprecated, please use TherapyModeVariantFlags which supports mulitple variants")]
    public enum TherapyModeVariant : int
    {
        /// <summary>
        /// DEFAULT VALUE
        /// </summary>
        None = 0,
        /// <summary>
        /// These numbers are sequential, not bit flags, so they cannot be combined and do not equal
        /// the same-named flag values below (OptiStart is 3 here but 4 there).
        /// </summary>
        EZStart = 1,
        AutoTrial = 2,
        OptiStart = 3
    }

    /// <summary>
    /// Enumeration to denote the variant(type) of therapy that was performed,
    /// Used, using PTD(Ay), our current (after Therapy mode, which comprises the broad category)
    /// method to categorize therapy modes into sub categories.
    /// The values in this enum can be combined into a mask flags enum for multiple variants,
    /// current this is only used for VAPS.
    /// </summary>
    [Flags]
    public enum TherapyModeVariantFlags : int
    {
        /// <summary>
        /// DEFAULT VALUE
        /// </summary>
        None = 0,
        /// <summary>
        /// Each member is one bit, so a mask such as EZStart | OptiStart equals 5; a new member
        /// needs the next free bit, 1&lt;&lt;4 = 16.
        /// </summary>
        EZStart = 1,
        AutoTrial = 1<<1,
        OptiStart = 1<<2,
        EZAutoStart = 1<<3

    }

    
}
