/*
 * Reads ten humidification flags for a one-day period from named byte lists and writes each as an
 * attribute of a OneDayHumidificationStatus element. Every flag comes from the first byte of its
 * entry, with zero as false and any other value as true. The flags are read independently, so
 * nothing stops, for example, HeatedTubeHumidification and FixedHumidification from both being
 * true if the bytes say so.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Values are fixed once the constructor returns; the private setters are used nowhere else in
    /// the class.
    /// </summary>
    public class PerformanceCheckCode0OneDayHumidificationStatus : IXmlDebug
    {
        #region Properties
        public bool HeatedTubeHumidification { get; private set; }
        public bool AdaptiveHumidification { get; private set; }
        public bool FixedHumidification { get; private set; }
        public bool HumidificationDisconnected { get; private set; }
        public bool HeatedTubeDetected { get; private set; }
        public bool TubeFault { get; private set; }
        public bool HumidifierDetected { get; private set; }
        public bool PlateFault { get; private set; }
        public bool AmbientSensorFault { get; private set; }
        public bool InsufficientPowerSupplyForHumidificationMode { get; private set; }
        #endregion

        #region Constructors
        public PerformanceCheckCode0OneDayHumidificationStatus(Dictionary<string, List<Byte>> values)
        {
            // Each lookup throws KeyNotFoundException if its key is absent and
            // ArgumentOutOfRangeException if its list is empty, and an exception on any line
            // abandons construction, so no partly filled object is returned.
            this.HeatedTubeHumidification = Convert.ToBoolean(values["Heated Tube Humidification"][0]);
            this.AdaptiveHumidification = Convert.ToBoolean(values["Adaptive Humidification"][0]);
            this.FixedHumidification = Convert.ToBoolean(values["Fixed Humidification"][0]);
            // This key is spelled "Humdification Disconnected" and must stay so to match the
            // caller's entry, while the property and XML attribute use the usual spelling.
            this.HumidificationDisconnected = Convert.ToBoolean(values["Humdification Disconnected"][0]);
            this.HeatedTubeDetected = Convert.ToBoolean(values["Heated Tube Detected"][0]);
            this.TubeFault = Convert.ToBoolean(values["Tube fault"][0]);
            this.HumidifierDetected = Convert.ToBoolean(values["Humidifier Detected"][0]);
            this.PlateFault = Convert.ToBoolean(values["Plate Fault"][0]);
            this.AmbientSensorFault = Convert.ToBoolean(values["Ambient Sensor Fault"][0]);
            // The longest key is matched exactly, including its lower-case words.
            this.InsufficientPowerSupplyForHumidificationMode = Convert.ToBoolean(values["Insufficient power supply for humidification mode"][0]);
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            // Checked first so that a null document raises ArgumentNullException naming the
            // parameter, rather than a NullReferenceException from CreateElement.
            if (document == null)
                throw new ArgumentNullException("document", "document missing");

            XmlElement mainElement = document.CreateElement("OneDayHumidificationStatus");

            // Attributes are added in the order the properties are declared, and that insertion
            // order is the order they appear in serialized output.
            XmlAttribute attribute = document.CreateAttribute("HeatedTubeHumidification");
            attribute.Value = this.HeatedTubeHumidification.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("AdaptiveHumidification");
            attribute.Value = this.AdaptiveHumidification.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("FixedHumidification");
            attribute.Value = this.FixedHumidification.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("HumidificationDisconnected");
            attribute.Value = this.HumidificationDisconnected.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("HeatedTubeDetected");
            attribute.Value = this.HeatedTubeDetected.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                         document.CreateAttribute("TubeFault");
            attribute.Value =                         this.TubeFault.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                         document.CreateAttribute("HumidifierDetected");
            attribute.Value =                         this.HumidifierDetected.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                         document.CreateAttribute("PlateFault");
            attribute.Value =                         this.PlateFault.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                         document.CreateAttribute("AmbientSensorFault");
            attribute.Value =                         this.AmbientSensorFault.ToString();
            mainElement.SetAttributeNode(attribute);

            // SetAttributeNode replaces any existing attribute with the same name, so a duplicated
            // name here would keep only the later value.
            attribute =                         document.CreateAttribute("InsufficientPowerSupplyForHumidificationMode");
            attribute.Value =                       this.InsufficientPowerSupplyForHumidificationMode.ToString();
            mainElement.SetAttributeNode(attribute);

            return mainElement;
        }
        #endregion
    }
}
