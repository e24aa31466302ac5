/*
 * Reads three auto-trial flags from named byte lists, with zero meaning false and any other byte
 * true, and writes them onto an AutoTrialStatus element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode4AutoTrialStatus : IXmlDebug
    {
        #region Properties
        public bool AutoTrialActive { get; private set; }
        public bool ContinuousTherapyHoursAchieved { get; private set; }
        public bool MinimumTherapyHoursAchieved { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Property names differ from the keys: ContinuousTherapyHoursAchieved comes from "Auto
        /// Trial Continuous Hours Achieved" and MinimumTherapyHoursAchieved from "Auto Trial
        /// Minimum Hours Achieved", so search by key when tracing a value.
        /// </summary>
        public PerformanceCheckCode4AutoTrialStatus(Dictionary<string, List<byte>> values)
        {
            // A missing key or empty list throws here, and no instance is created.
            this.AutoTrialActive = Convert.ToBoolean(values["Auto Trial Active"][0]);
            this.ContinuousTherapyHoursAchieved = Convert.ToBoolean(values["Auto Trial Continuous Hours Achieved"][0]);
            this.MinimumTherapyHoursAchieved = Convert.ToBoolean(values["Auto Trial Minimum Hours Achieved"][0]);
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing"); 

            // The returned element is detached, and the caller appends it.
            XmlElement mainElement =            document.CreateElement("AutoTrialStatus");

            XmlAttribute attribute =            document.CreateAttribute("AutoTrialActive");
            attribute.Value =                   this.AutoTrialActive.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                         document.CreateAttribute("ContinuousTherapyHoursAchieved");
            attribute.Value =                   this.ContinuousTherapyHoursAchieved.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                         document.CreateAttribute("MinimumTherapyHoursAchieved");
            attribute.Value =                   this.MinimumTherapyHoursAchieved.ToString();
            mainElement.SetAttributeNode(attribute);

            return mainElement; 
        }
        #endregion
    }
}
