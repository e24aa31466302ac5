/*
 * Holds a raw parsed performance check code alongside the status its parsing produced.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck {
    public class PerformanceCheckCodeRawParseResult {
        public PerformanceCheckCodeRaw ParsedCode { get; set; }
        public PerformanceCheckParsingStatus Status { get; set; }
        public bool Successful {
            get {
                // Computed on each read, so setting Status alone updates it.
                return this.Status == PerformanceCheckParsingStatus.Success;
            }
        }
    }
}
