/*
 * Turns a set of named byte lists into eight accessory flags and writes them back out as XML. The
 * constructor looks up each flag by its text key, takes the first byte of that entry and treats
 * any nonzero byte as true, so a dictionary missing a key or holding an empty list throws before
 * the object exists. ToXml then copies the flags, in a fixed order, onto one AccessoryStatus
 * element that the caller receives unattached.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// The flags have private setters and are assigned only in the constructor, so an instance
    /// keeps the values it was built with.
    /// </summary>
    public class PerformanceCheckCode0AccessoryStatus : IXmlDebug
    {
        #region Properties

        public bool MicroPIPresentLastSession { get; private set; }
        public bool MicroPIEnteredFixedModeLastSession { get; private set; }
        public bool MicroPILowBatteryLastSession { get; private set; }
        /// <summary>
        /// The property is spelled MicorPI, while its dictionary key and its XML attribute read
        /// Micro PI and MicroPIFaultDetectedLastSession, so search by all three spellings when
        /// tracing or renaming this flag.
        /// </summary>
        public bool MicorPIFaultDetectedLastSession { get; private set; }
        public bool BlueToothConnectionPresent { get; private set; }
        public bool PulseOxGoodStudy1Day { get; private set; }
        public bool SDCardPresent { get; private set; }
        public bool SDCardIsFull { get; private set; }

        #endregion

        #region Constructors
        public PerformanceCheckCode0AccessoryStatus(Dictionary<string, List<Byte>> values)
        {
            // Convert.ToBoolean on a byte yields true for any nonzero value, so 1 and 255 both
            // read as true and only 0 reads as false; only element [0] of each list is used and
            // any further bytes are ignored.
            this.MicroPIPresentLastSession = Convert.ToBoolean(values["Micro PI present last session"][0]);
            this.MicroPIEnteredFixedModeLastSession = Convert.ToBoolean(values["Micro PI entered Fixed mode last session"][0]);
            this.MicroPILowBatteryLastSession = Convert.ToBoolean(values["Micro PI Low battery last session"][0]);
            this.MicorPIFaultDetectedLastSession = Convert.ToBoolean(values["Micro PI Fault detected last session"][0]);
            this.BlueToothConnectionPresent = Convert.ToBoolean(values["Bluetooth Connection present"][0]);
            this.PulseOxGoodStudy1Day = Convert.ToBoolean(values["Pulse Ox Good Study (1-day)"][0]);
            this.SDCardPresent = Convert.ToBoolean(values["SD card present"][0]);
            this.SDCardIsFull = Convert.ToBoolean(values["SD card is full"][0]);
        }
        #endregion

        #region IToXML Methods
        /// <summary>
        /// Writes one attribute per flag as "True" or "False".
        /// </summary>
        public XmlNode ToXml(XmlDocument document)
        {
            // The null check runs before any node is created, so a null document leaves nothing
            // half built.
            if (document == null)
                throw new ArgumentNullException("document", "document missing"); 

            // CreateElement gives a node owned by this document but not placed in it; the caller
            // has to append the returned node where it belongs.
            XmlElement mainElement =          document.CreateElement("AccessoryStatus");

            XmlAttribute attribute =          document.CreateAttribute("MicroPIPresentLastSession");
            attribute.Value =                 this.MicroPIPresentLastSession.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("MicroPIEnteredFixedModeLastSession");
            attribute.Value =                 this.MicroPIEnteredFixedModeLastSession.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("MicroPILowBatteryLastSession");
            attribute.Value =                 this.MicroPILowBatteryLastSession.ToString();
            mainElement.SetAttributeNode(attribute);

            // Attribute names are what XML readers see, so changing one here changes the output
            // format even if the property keeps its name.
            attribute =                       document.CreateAttribute("MicroPIFaultDetectedLastSession");
            attribute.Value =                 this.MicorPIFaultDetectedLastSession.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("BlueToothConnectionPresent");
            attribute.Value =                 this.BlueToothConnectionPresent.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("PulseOxGoodStudy1Day");
            attribute.Value =                 this.PulseOxGoodStudy1Day.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("SDCardPresent");
            attribute.Value =                 this.SDCardPresent.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("SDCardIsFull");
            attribute.Value =                 this.SDCardIsFull.ToString();
            mainElement.SetAttributeNode(attribute);

            return mainElement; 
        }
        #endregion
    }
}
