/*
 * Decodes four humidification settings from raw bytes, replacing any byte outside its accepted set
 * with null. Each is written onto a Humidification element as an enum name, a number or the text
 * Null. Null therefore marks a value outside the accepted set rather than a missing key, which
 * throws instead.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode4Humidification : IXmlDebug
    {
        #region Properties
        public HumdificationStatus? HumidificationStatus { get; private set; }
        public byte? HeatedTubeSetting { get; private set; }
        public byte? HumidifierSetting { get; private set; }
        public HumidificationModeControl? HumidificationModeControl { get; private set; }
        #endregion

        #region Constructors
        public PerformanceCheckCode4Humidification(Dictionary<string, List<Byte>> values)
        {
            byte humidificationStatus = values["Humidification Status"][0];
            // Accepted status bytes are 0, 1, 2 and 4, while 3 and anything from 5 up become null;
            // so 4 casts to its enum member and 3 does not.
            if ( (humidificationStatus == 3) || (humidificationStatus > 4) )
            {
                // Humidification Status is not supported on this device
                this.HumidificationStatus = null;
            }
            else
            {
                this.HumidificationStatus = (HumdificationStatus)humidificationStatus;
            }
            // The byte is stored first and then checked with a lifted comparison on the nullable;
            // 0 to 5 are kept, so raw 5 stays 5 and raw 6 becomes null, and the humidifier setting
            // below follows the same rule.
            this.HeatedTubeSetting = values["Heated Tube Setting"][0];
            if (this.HeatedTubeSetting > 5 )
            {
                this.HeatedTubeSetting = null;
            }
            this.HumidifierSetting = values["Humidifier Setting"][0];
            if (this.HumidifierSetting > 5)
            {
                this.HumidifierSetting = null;
            }
            byte humidificationModeControl = values["Humidification Mode Control"][0];
            // Only 0 and 1 are cast to HumidificationModeControl; 2 to 255 give null.
            if (humidificationModeControl < 2)
            {
                this.HumidificationModeControl = (HumidificationModeControl)humidificationModeControl;
            }
            else
            {
                this.HumidificationModeControl = null;
            }

        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing");

            XmlElement mainElement = document.CreateElement("Humidification");

            XmlAttribute attribute = document.CreateAttribute("HumidificationStatus");
            attribute.Value = this.HumidificationStatus.HasValue ? this.HumidificationStatus.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("HeatedTubeSetting");
            // A byte setting prints as plain digits, such as "3".
            attribute.Value = this.HeatedTubeSetting.HasValue ? this.HeatedTubeSetting.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("HumidifierSetting");
            attribute.Value = this.HumidifierSetting.HasValue ? this.HumidifierSetting.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("HumidificationModeControl");
            attribute.Value = this.HumidificationModeControl.HasValue ? this.HumidificationModeControl.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            return mainElement;
        }
        #endregion


    }
}
