using System;
using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Code 9 class to record information related to Performance Check 
    /// </summary>
    public class PerformanceCheckCode9 : PerformanceCheckCode0
    {
        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode 9 class
        /// </summary>
        /// <param name="config">The configuration to format</param>
        /// <param name="version">The version to be used</param>
        public PerformanceCheckCode9(Dictionary<String, List<Byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.ASVNirvana)
                                    : base(config, version)
        {
        }
    }
}
