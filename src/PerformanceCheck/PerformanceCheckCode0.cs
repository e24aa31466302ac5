using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Code 0 class to record information related to Performance Check 
    /// </summary>
    public class PerformanceCheckCode0 : PerformanceCheckBase
    {
        /// <summary>
        /// Gets the current status of Session.
        /// </summary>
        public Byte? LastSessionInformation { get; private set; } // This  is UINT8 value

        /// <summary>
        /// Gets the accessory status
        /// </summary>
        public PerformanceCheckCode0AccessoryStatus AccessoryStatus { get; private set; }

        /// <summary>
        /// Gets the error log review
        /// </summary>
        public PerformanceCheckCode0ErrorLogReview ErrorLog { get; private set; }

        /// <summary>
        /// Gets the one day humidifier status
        /// </summary>
        public PerformanceCheckCode0OneDayHumidificationStatus OneDayHumidifierStatus { get; private set; }

        /// <summary>
        /// Gets the modem call status
        /// </summary>
        public PerformanceCheckCode0ModemCallStatus ModemCallStatus { get; private set; }

        /// <summary>
        /// Gets the humidifier plate test
        /// </summary>
        public PerformanceCheckCode0HumidifierPlateTest HumidifierPlateTest { get; private set; }

        /// <summary>
        /// Gets the humidifier tube test
        /// </summary>
        public PerformanceCheckCode0HumidifierTubeTest HumidifierTubeTest { get; private set; }

        /// <summary>
        /// Gets the ambient light sensor
        /// </summary>
        public AmbientLightSensorStates? AmbientLightSensor { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode0 class
        /// </summary>
        /// <param name="config">The configuration to format</param>
        /// <param name="version">The version to be used</param>
        public PerformanceCheckCode0(Dictionary<String, List<Byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
                                    : base(config, version)
        {
            // Sub-objects are built in the same order their elements are written, and each one
            // reads its own keys from the shared dictionary.
            PopulateLastSessionInformation(config);
            AccessoryStatus = new PerformanceCheckCode0AccessoryStatus(config);
            ErrorLog = new PerformanceCheckCode0ErrorLogReview(config);
            OneDayHumidifierStatus = new PerformanceCheckCode0OneDayHumidificationStatus(config);
            ModemCallStatus = new PerformanceCheckCode0ModemCallStatus(config);
            HumidifierPlateTest = new PerformanceCheckCode0HumidifierPlateTest(config);
            HumidifierTubeTest = new PerformanceCheckCode0HumidifierTubeTest(config);
            PopulateAmbientLightSensor(config);
        }

        /// <summary>
        /// Populates the ambient light sensor out of the list of bytes
        /// </summary>
        /// <param name="values">The list of bytes to extract the values from</param>
        private void PopulateAmbientLightSensor(Dictionary<String, List<Byte>> values)
        {
            Byte lightSensor = values["Ambient Light Sensor"][0];
            // Only states 0 to 2 map to the enum; larger bytes become null.
            if (lightSensor > 2)
            {
                AmbientLightSensor = null;
            }
            else
            {
                AmbientLightSensor = (AmbientLightSensorStates)lightSensor;
            }
        }

        /// <summary>
        /// Populates the last session information out of the list of bytes
        /// </summary>
        /// <param name="values">The list of bytes to extract the values from</param>
        private void PopulateLastSessionInformation(Dictionary<String, List<Byte>> values)
        {
            LastSessionInformation = values["Last Session Information"][0];
            // Values 0 to 127 are kept; larger bytes become null.
            if (LastSessionInformation > 127)
            {
                LastSessionInformation = null;
            }
        }

        /// <summary>
        /// Converts the object to Xml format
        /// </summary>
        /// <param name="document">The Xml Document that will be populated with the object.</param>
        /// <returns>Returns a Xml Node of the object.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            // The Code 0 element is nested inside the base node, and the base node is what gets
            // returned.
            XmlNode returnNode = base.ToXml(document);
            XmlElement code0Node = document.CreateElement("PerformanceCheckCode0");

            XmlAttribute lastSessionInformationAttribute = document.CreateAttribute("LastSessionInformation");
            // A null value is written as the literal "Null", so the attribute is always present.
            lastSessionInformationAttribute.Value = (LastSessionInformation == null) ? "Null" : LastSessionInformation.ToString();
            code0Node.SetAttributeNode(lastSessionInformationAttribute);
            // Child elements follow the constructor order, and attributes come before and after
            // them in the same element.
            code0Node.AppendChild(AccessoryStatus.ToXml(document));
            code0Node.AppendChild(ErrorLog.ToXml(document));
            code0Node.AppendChild(OneDayHumidifierStatus.ToXml(document));
            code0Node.AppendChild(ModemCallStatus.ToXml(document));
            code0Node.AppendChild(HumidifierPlateTest.ToXml(document));
            code0Node.AppendChild(HumidifierTubeTest.ToXml(document));
            
            XmlAttribute ambientLightSensorAttribute = document.CreateAttribute("AmbientLightSensor");
            ambientLightSensorAttribute.Value = (AmbientLightSensor == null) ? "Null" :AmbientLightSensor.ToString();
            code0Node.SetAttributeNode(ambientLightSensorAttribute);

            returnNode.AppendChild(code0Node);

            return returnNode;
        }
    }
}
