using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Performance Check Code (B-O)
    /// Tubing, Mask Type etc.
    /// </summary>
    public class PerformanceCheckCodeOther : PerformanceCheckBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config">Loaded configuration from PerformanceCheck.xml</param>
        /// <param name="version">Model Version</param>
        public PerformanceCheckCodeOther(Dictionary<string, List<byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
            : base(config, version)
        {
        }       

        /// <summary>
        /// Output internal data to XML
        /// </summary>
        /// <param name="document">The XmlDocument to which to write this object</param>
        /// <returns>XML node</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            // This adds nothing to the base output. It is kept so the override is a single place
            // for code B-O specific XML.
            return base.ToXml(document);
        }
    }
}
