namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Parsing Status correlates to the status of the parsing for the respective VIC performance check
    /// </summary>
    public enum PerformanceCheckParsingStatus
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
        ParsingFailedBadCRC,

        /// <summary>
        /// A status indicating something unexpected was encountered, such as a hardware interrupt
        /// </summary>
        ParsingFailedExceptionEncountered,

        /// <summary>
        /// A status indicating that the version of the VIC performance check was bad
        /// </summary>
        ParsingFailedBadVersion,

        /// <summary>
        /// A status indicating that the vic was unable to complete its operations successfully
        /// </summary>
        Failure
    }
}
