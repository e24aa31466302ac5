using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC Code 12="Fields"="values"
    /// </summary>
    public class PerformanceCheckCode12 : PerformanceCheckCode3
    {
        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode12 class.
        /// </summary>
        /// <param name="config">The container with the values</param>
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode12(Dictionary<string, List<byte>> config,
                                      PerformanceCheckVersion version = PerformanceCheckVersion.ASVNirvana)
            : base(config, version)
        {
        }
    }
}
