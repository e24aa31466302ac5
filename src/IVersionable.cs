namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Denotes the property to get the version.
    /// </summary>
    public interface IVersionable
    {
        /// <summary>
        /// Unsigned, so a version value can never be negative.
        /// </summary>
        uint Version { get; }
    }
}
