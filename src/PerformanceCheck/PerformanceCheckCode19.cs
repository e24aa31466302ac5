using Encore.Logger;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{

    /// <summary>
    /// Code 19 class to record information related to Code 19 Performance Check
    /// </summary>
    public class PerformanceCheckCode19 : PerformanceCheckBase
    {
        /// <summary>
        /// Gets the last session information
        /// </summary>
        public Byte? LastSessionInformation { get; private set; }

        /// <summary>
        /// Gets the error log
        /// </summary>
        public PerformanceCheckCode0ErrorLogReview ErrorLog { get; private set; }

        /// <summary>
        /// Gets the accessories status
        /// </summary>
        public PerformanceCheckCode19AccessoriesStatus AccessoriesStatus { get; private set; }

        /// <summary>
        /// Gets the reserved value for field 5
        /// </summary>
        public List<Byte> Field5Reserved { get; private set; }

        /// <summary>
        /// Gets the reserved value for field 6
        /// </summary>
        public List<Byte> Field6Reserved { get; private set; }

        /// <summary>
        /// Gets the reserved value for field 7
        /// </summary>
        public List<Byte> Field7Reserved { get; private set; }

        /// <summary>
        /// Gets the status of the battery pack test
        /// </summary>
        public PerformanceCheckCode19BatteryPackTest BatteryPackTest { get; private set; }

        /// <summary>
        /// Gets the state of the ambient light sensor
        /// </summary>
        public AmbientLightSensorStates? AmbientLightSensor { get; private set; }

        /// <summary>
        /// Gets if the bluetooth stack fault
        /// </summary>
        public Boolean BluetoothStackFault { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode19 class
        /// </summary>
        /// <param name="config">The configuration to format</param>
        /// <param name="version">The version to be used</param>
        public PerformanceCheckCode19(Dictionary<String, List<Byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.Sojourn)
                                    : base(config, version)
        {
            // Each field is read as the first byte of its named list, so a missing key throws
            // KeyNotFoundException and an empty list throws ArgumentOutOfRangeException before the
            // object is complete.
            PopulateLastSessionInformation(config);
            ErrorLog = new PerformanceCheckCode0ErrorLogReview(config);
            AccessoriesStatus = new PerformanceCheckCode19AccessoriesStatus(config);
            // The reserved lists are stored as the same list instances held by the config
            // dictionary, so later changes to those lists show through these properties.
            Field5Reserved = config["Field 5 Reserved"];
            Field6Reserved = config["Field 6 Reserved"];
            Field7Reserved = config["Field 7 Reserved"];
            BatteryPackTest = new PerformanceCheckCode19BatteryPackTest(config);
            PopulateAmbientLightSensor(config);
            // Any nonzero byte becomes true; unlike the comfort feature flags, values above 1 are
            // not rejected here.
            BluetoothStackFault = Convert.ToBoolean(config["Bluetooth Stack Fault"][0]);
        }

        /// <summary>
        /// Populates the ambient light sensor out of the list of bytes
        /// </summary>
        /// <param name="values">The list of bytes to extract the values from</param>
        private void PopulateAmbientLightSensor(Dictionary<String, List<Byte>> values)
        {
            Byte lightSensor = values["Ambient Light Sensor"][0];
            // Only 0, 1 and 2 map to a light sensor state; any larger byte is kept as null so it
            // is written as "Null" rather than as an undefined enum number.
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
            // The byte is stored first and then cleared, so values 128 to 255 end up null and 0 to
            // 127 are kept unchanged.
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

            // The base node is the one returned, and this class's element is nested inside it, so
            // callers receive the base element with the Code 19 details as a child.
            XmlNode returnNode = base.ToXml(document);
            XmlElement code19Node = document.CreateElement("PerformanceCheckCode19");

            XmlAttribute lastSessionInformationAttribute = document.CreateAttribute("LastSessionInformation");
            // A null value is written as the literal text "Null" so the attribute is always
            // present in the log.
            lastSessionInformationAttribute.Value = (LastSessionInformation == null) ? "Null" : LastSessionInformation.ToString();
            code19Node.SetAttributeNode(lastSessionInformationAttribute);
            code19Node.AppendChild(ErrorLog.ToXml(document));
            code19Node.AppendChild(AccessoriesStatus.ToXml(document));
            // The reserved fields 5 to 7 are not written to the XML.
            code19Node.AppendChild(BatteryPackTest.ToXml(document));

            XmlAttribute ambientLightSensorAttribute = document.CreateAttribute("AmbientLightSensor");
            ambientLightSensorAttribute.Value = (AmbientLightSensor == null) ? "Null" : AmbientLightSensor.ToString();
            code19Node.SetAttributeNode(ambientLightSensorAttribute);

            XmlAttribute bluetoothStackFaultAttribute = document.CreateAttribute("BluetoothStackFault");
            bluetoothStackFaultAttribute.Value = BluetoothStackFault.ToString();
            code19Node.SetAttributeNode(bluetoothStackFaultAttribute);

            returnNode.AppendChild(code19Node);

            return returnNode;
        }
    }
}
