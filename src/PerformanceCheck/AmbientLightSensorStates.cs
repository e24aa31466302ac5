namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Depicts the current state of the Ambient Light sensor.
    /// </summary>
    public enum AmbientLightSensorStates
    {
        /// <summary>
        /// Whether to sensor is not detecting any ambient light.
        /// </summary>
        Dim = 0,
        /// <summary>
        /// Whether the sensor is detecting light.
        /// </summary>
        Bright = 1,
        /// <summary>
        /// Whether the sensor is detecting surrounding light that is out of range.
        /// </summary>
        OutOfRange = 2,
    }
}
