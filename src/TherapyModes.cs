/*
 * Gives each therapy mode a distinct code, from 1 to 51 with no gaps, and declared order matches
 * numeric order. The TypeConverter attribute names LocalizedEnumConverter for string conversion of
 * these values.
 */
using System;
using System.ComponentModel;
using Zentevik.Obtedex.TherapyDataContainers;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Enumeration to determine which type of therapy mode the user has selected (CPAP, AutoCPAP, etc ...)
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum TherapyModes
    {
        /// <summary>
        /// No member is 0, so default(TherapyModes) or an unset field holds a value outside the
        /// declared set.
        /// </summary>
        CPAP = 1,
        AutoCPAP = 2,
        BiLevel = 3,
        SplitNight = 4,
        BiLevelwithBiFlex = 5,
        AutoBiLevel = 6,
        AutoCPAPwithCFlex = 7,
        AutoBiLevelwithBiFlex = 8,
        CPAPwithCFlex = 9,
        BiLevelST = 10,
        BiFlexST = 11,
        BiLevelTimed = 12,
        PressureControl = 13,
        BiFlexTimed = 14,
        BiFlexPressureControl = 15,
        BiLevelAVAPS = 16,
        BiLevelSTAVAPS = 17,
        BiLevelTimedAVAPS = 18,
        PressureControlAVAPS = 19,
        Oximetry = 20,
        VAPS = 21,
        AutoCPAPwithAFlex = 22,
        BiPAPAutoSVHeartPAP = 23,
        ASV = 24,
        S = 25,
        SwithBiFlex = 26,
        SynchronyBiLevel = 27,
        SynchronyCPAP = 28,
        SwithAVAPS = 29,
        ASVwithAutoEPAP = 30,
        BiLevelwithRiseTime = 31,
        AutoBiLevelwithRiseTime = 32,
        CPAPwithCFlexPlus = 33,
        ASVwithAutoEPAPwithFlex = 34,
        ASVwithAutoEPAPwithRiseTime = 35,
        /// <summary>
        /// Invalid is 36, in the middle of the range, so comparing a value with 0 or with the ends
        /// of the range does not detect it.
        /// </summary>
        Invalid = 36,
        BiLevelTrial = 37,
        BiLevelTrialwBiFlex = 38,
        AutoBiLevelTrial = 39,
        AutoBiLevelTrialwBiFlex = 40,
        AutoCPAPwithPFlex = 41,
        CPAPwithBasicFlex = 42,
        AutoTrial = 43,
        AutoTrialwithCFlex = 44,
        AutoTrialwithAFlex = 45,
        CPAPCheck = 46,
        CPAPCheckwithCFlex = 47,
        CPAPCheckwithCFlexPlus = 48,
        AVAPS_AE = 49,
        AutoCPAPwithBasicFlex = 50,
        /// <summary>
        /// Every number from 1 to 51 is taken, so a new mode given an explicit code needs 52 or
        /// above to stay distinct.
        /// </summary>
        PAP = 51,
    }
}
