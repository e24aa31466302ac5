namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Indicates the severity of the validation error when parsing the device file.
    /// 0 : Warning, 1 : NonFatal, 2: Fatal
    /// </summary>
    public enum ParserValidationResultSeverity
    {
        /// <summary>
        /// Property is a warning.
        /// </summary>
        ParserWarning = 0,
        /// <summary>
        /// Property is non fatal.
        /// </summary>
        ParserNonFatalError = 1,
        /// <summary>
        /// Property is fatal.
        /// </summary>
        ParserFatalError = 2,
    }
}
