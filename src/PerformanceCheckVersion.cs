using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Version enumeration to determine which generation of the device is running the performance check
    /// </summary>
    public enum PerformanceCheckVersion
    {
        /// <summary>
        /// Version pertaining to REMstarPro
        /// </summary>
        Nirvana = 0,
        /// <summary>
        /// Version pertaining to REMstarAuto
        /// </summary>
        ASVNirvana = 1,
        /// <summary>
        /// Version pertaining to REMstarPro C and REMstarAuto C
        /// </summary>
        Sojourn = 2,
        /// <summary>
        /// Version pertaining to SleepStyle BiPAP Vent Durus
        /// </summary>
        VentNirvana = 3,
        /// <summary>
        /// Unknown version.
        /// </summary>
        Unknown = -1
    }
}
