namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// This enum contains the status of a VIC90 data parse.
    /// </summary>
    public enum VIC90ParsingStatus
    {
        /// <summary>
        /// A status indicating a successful parsing event occurred
        /// </summary>
        Success = 0,

        /// <summary>
        /// A status indicating that um... we didn't know what to do with the data we got.
        /// </summary>
        ParsingFailedInvalidCode,

        /// <summary>
        /// A status indicating that the numbers did not sum up correctly due to missing or corrupt data
        /// </summary>
        ParsingFailedBadCheckSum,

        /// <summary>
        /// A status indicating something unexpected was encountered, such as a hardware interrupt
        /// </summary>
        ParsingFailedExceptionEncountered,

        /// <summary>
        /// A status indicating that the code is expired
        /// </summary>
        CodeExpired,

        /// <summary>
        /// A status indicating that the vic was unable to complete its operations successfully
        /// </summary>
        Failure
    }
    
}
