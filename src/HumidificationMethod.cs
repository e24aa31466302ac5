namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// The possible types of humidification methods that could be used by the device.
    /// </summary>
    public enum HumidificationMethod
    {
        /// <summary>
        /// Whether method is unknown.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Whether the humidification is Classic.
        /// Applicable for a range of DreamStation types.
        /// </summary>
        Classic = 0,
        /// <summary>
        /// Whether the humidification is System One.
        /// Applicable for a range of DreamStation types.
        /// </summary>
        SystemOne = 1,
        /// <summary>
        /// Whether the humidification if Heated Tube.
        /// </summary>
        HeatedTube = 2,
        /// <summary>
        /// Whether the humidification is Passover.
        /// Not Applicable.
        /// </summary>
        Passover = 3,
        /// <summary>
        /// Whether the humidification is Disonnected.
        /// Not Applicable.
        /// </summary>
        Disconnected = 4,
        /// <summary>
        /// Whether there is an error or heated tube disconnect.
        /// Not applicable for any DreamStations, but applicable for a Heated Tube disconnect.
        /// </summary>
        Error = 5,
    }    
}
