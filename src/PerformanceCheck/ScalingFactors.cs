namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Defines the constant scalng factors that needs to be applied for the DS2 performance cehck data.
    /// </summary>
    public static class ScalingFactors
    {
        /// <summary>
        /// Scaling factor applied for Pressure values.
        /// </summary>
        public const float NIRVANA_PRESSURE_SCALE = 0.1f;
        /// <summary>
        /// Scaling factor applied for Pressure values of ASV devices.
        /// </summary>
        public const float ASV_NIRVANA_PRESSURE_SCALE = 0.125f;
        /// <summary>
        /// Scaling factor applied for ODI values.
        /// </summary>
        public const float ORDI_SCALE = 0.1f;
        /// <summary>
        /// Scaling factor applied for AHI values.
        /// </summary>
        public const float AHI_SCALE = 0.1f;
        /// <summary>
        /// Scaling factor applied for therapy hour values.
        /// </summary>
        public const float THERAPY_HOURS_SCALE = 0.1f;
        /// <summary>
        /// Scaling factor applied for Pressure values of Dreamstation Vents.
        /// </summary>
        public const float VENT_NIRVANA_PRESSURE_SCALE = 0.125f;
        /// <summary>
        /// Scaling factor applied for Time values of Dreamstation Vents.
        /// </summary>
        public const float VENT_NIRVANA_TIME_SCALE = 0.1f;
    }
}
