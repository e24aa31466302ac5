/*
 * Assigns each kind of device setting a fixed integer code. Invalid is 0, so a default-initialized
 * value reads as Invalid. TherapyMode, PatientID and ErasePrescription sit at 1000 to 1002, apart
 * from the main run of codes.
 */
using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Declares the allowable types of a device setting.
    /// </summary>
    [Serializable]
    public enum DeviceSettingType
    {
        Invalid = 0,
        AutoOff = 1,
        AutoOffMaskAlert = 2,
        AutoOn = 3,
        AVAPS = 4,
        BreathRate = 5,
        CPAPPressure = 6,
        EPAPPressure = 7,
        IPAPPressure = 8,
        MaxIPAPPressure = 9,
        MaxPressure = 10,
        MinEPAPPressure = 11,
        MinPressure = 12,
        RampEnabled = 13,
        /// <summary>
        /// The numbering jumps from 13 to 15 here, and 14 has no member.
        /// </summary>
        RampShape = 15,
        RampTime = 16,
        RiseTime = 17,
        TimedInspiration = 18,
        VentRamp = 19,
        Volume = 20,
        /// <summary>
        /// Because of the 1000 block, a check that a value lies between the lowest and highest
        /// member would accept undeclared numbers such as 500.
        /// </summary>
        TherapyMode = 1000,        
        PatientID = 1001,
        /// <summary>
        /// Numbering resumes at 22 after the 1000 block and skips 21, so declared order differs
        /// from numeric order.
        /// </summary>
        ComfortLock = 22,
        ComfortSetting = 23,
        MaskReminderPeriod = 24,
        AHISystemLeakDisplay = 25,
        MaxPressureSupport = 26,
        AdditionalComfortControl = 27,
        AdditionalBiFlexControl = 28,
        ErasePrescription = 1002,
        /// <summary>
        /// MaskReminderText takes 34, which leaves 29 through 33 unused.
        /// </summary>
        MaskReminderText = 34,
        MinIPAPPressure = 35,
        RampStartPressure = 36,
        ComfortType = 37,
        BackupBreathSetting = 38,
        HumidifierEnabled = 39,
        MaxEPAPPressure = 40,
        MinPressureSupport = 41,
        HumidifierSetting = 42,
        AltitudeCompensation = 43,
        ResistanceLock = 44,
        ResistanceSetting = 45,
        MaskAlert = 46,
        AllowOptionalScreenView = 47,
        TimeZoneOffset = 48,
        ComfortFeatureEnabled = 49,
        InstantMessageText = 50,
        ApneaAlarm = 51,
        DisconnectAlarm = 52,
        LowMinuteVentilationAlarm = 53,
        LowTidalVolumeAlarm = 54,
    }
}
