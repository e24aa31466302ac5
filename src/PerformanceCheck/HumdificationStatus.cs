using System.Linq;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Depicts the humidification status.
    /// </summary>
    public enum HumdificationStatus
    {
        /// <summary>
        /// Device is set to a fixed setting for the humidfier but not in a fixed humidfication mode.
        /// Must be differentiated from HumidificationModeControl = 0 (Fixed) which is the fixed humidification mode
        /// </summary>
        Fixed = 0,
        /// <summary>
        /// Device is set to a adaptive settings for the humidifier but not in a adaptive humidfication mode
        /// Must be differentiated from HumidificationModeControl = 1 (Adaptive) which is the adaptive humidification mode
        /// </summary>
        Adaptive = 1,
        /// <summary>
        /// Device is in the heated tube mode.
        /// </summary>
        HeatedTube = 2,
        /// <summary>
        /// Device is in the disconnected mode.
        /// </summary>
        Disconnected = 4,
    }

    /// <summary>
    /// Humidification Mode Control (DefineHumidifierState) is defined as follows:
    /// 0 = fixedHumidification
    /// 1 = adaptiveHumidification
    /// 2 = humidifierDisconnected
    /// 3 = humidifierIsHeatTube
    /// 4 = humidifierNotDetected
    /// </summary>
    public enum HumidificationModeControl
    {
        /// <summary>
        /// Device is in a fixed humidfication mode.
        /// </summary>
        Fixed = 0,
        /// <summary>
        /// Device is in a adaptive humidification mode.
        /// </summary>
        Adaptive = 1
    }
}
