namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Session Error Codes
    /// </summary>
    public enum SessionErrorStatus
    {
        /// <summary>
        /// Depicts no errors on the session.
        /// </summary>
        NoErrors,
        /// <summary>
        /// Depicts Bad Checksum.
        /// </summary>
        BadChecksum,
        /// <summary>
        /// Depicts Duplicate Sessions.
        /// </summary>
        Duplicate,
    }
}
