namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Depicts the different types of Tubings.
    /// </summary>
    public enum TubingType
    {
        /// <summary>
        /// 22mm ribbed circut.
        /// </summary>
        Tubing22 = 0,
        /// <summary>
        /// 15mm ribbed circut.
        /// </summary>
        Tubing15 = 1,
        /// <summary>
        /// Heated Tube.
        /// </summary>
        Tubing15HT = 2,
        /// <summary>
        /// 12mm circut.
        /// </summary>
        Tubing12 = 3
    }
}
