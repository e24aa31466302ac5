/*
 * Holds a parsed performance check code together with the status its parsing ended in.
 */
namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck {
    public class PerformanceCheckCodeParseResult {
        public PerformanceCheckBase ParsedCode { get; set; }
        public PerformanceCheckParsingStatus Status { get; set; }
        public bool Successful {
            get {
                // Any status other than Success reads as unsuccessful.
                return this.Status == PerformanceCheckParsingStatus.Success;
            }
        }
    }
}
