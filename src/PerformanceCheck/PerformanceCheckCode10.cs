using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC Code 10="Fields"="values"
    /// </summary>
    public class PerformanceCheckCode10 : PerformanceCheckCode1
    {
        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode10 class.
        /// </summary>
        /// <param name="config">The container with the values</param>
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode10(Dictionary<string, List<byte>> config,
                                     PerformanceCheckVersion version = PerformanceCheckVersion.ASVNirvana)
            : base(config, version)
        {
        }
    }
}
