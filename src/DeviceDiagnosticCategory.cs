using System.ComponentModel;

namespace Zentevik.Obtedex.TherapyDataContainers
{

    /// <summary>
    /// Declares the categories to which a device diagnostic may belong
    /// </summary>
    public enum DeviceDiagnosticCategory
    {
        /// <summary>
        /// Device Detected Error
        /// </summary>
        [Description("Contents of Error log, therapy device families (Xpap/AutoSV/Vent)")]
        DeviceDetectedError = 1,

        /// <summary>
        /// Encore Detected Error
        /// </summary>
        [Description("Errors detected by Encore and documented in the “Encore Family” section of the UDF")]
        EncoreDetectedError = 2,

        /// <summary>
        /// Device Info
        /// </summary>
        [Description("Contents of Device log, therapy device families (Xpap/AutoSV/Vent)")]
        DeviceInfo = 3,

        /// <summary>
        /// Device Event
        /// </summary>
        [Description("Informational events (e.g. TimeOfDayChanged, or Erased) get stored here and not in PTD")]
        DeviceEvent = 4,

        /// <summary>
        /// Modem Detected Error
        /// </summary>
        [Description("Contents of Error log, Modem family")]
        ModemDetectedError = 5,

        /// <summary>
        /// Modem Info
        /// </summary>
        [Description("Contents of Device log, Modem family")]
        ModemInfo = 6,
    }
}
