using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
	/// <summary>
	/// This is an immutable record of one parse failure. Expected and offending values are untyped
	/// objects, so readers must know what type each ErrorType carries. Nulls are stored as given.
	/// </summary>
	public class PerformanceCheckCodeParseError
	{
        /// <summary>
        /// Gets or sets the error type.
        /// </summary>
        /// <value>The error type.</value>
		public PerformanceCheckParsingStatus ErrorType { get; private set; }

        /// <summary>
        /// Gets or sets the expected value.
        /// </summary>
        /// <value>The expected value.</value>
		public object ExpectedValue { get; private set; }

        /// <summary>
        /// Gets or sets the offending value.
        /// </summary>
        /// <value>The offending value.</value>
		public object OffendingValue { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceCheckCodeParseError"/> class.
        /// </summary>
        /// <param name="type">The error type.</param>
        /// <param name="expected">The expected value.</param>
        /// <param name="offending">The offending value.</param>
		public PerformanceCheckCodeParseError(PerformanceCheckParsingStatus type, object expected, object offending)
		{
			ErrorType = type;
			ExpectedValue = expected;
			OffendingValue = offending;
		}
	}
}
