/*
 * Reads two humidifier plate flags from the named values, treating any nonzero first byte as true,
 * and writes them as attributes of a HumidifierPlateTest element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode0HumidifierPlateTest : IXmlDebug
    {
        #region Properties

        public bool HumidifierAttached { get; private set; }
        public bool HumidifierPlateTestsFailed { get; private set; }

        #endregion

        #region Constructors
        public PerformanceCheckCode0HumidifierPlateTest(Dictionary<string, List<Byte>> values)
        {
            this.HumidifierAttached = Convert.ToBoolean(values["Humidifier Attached"][0]);
            // The key reads "Test Failed" in the singular while the property and XML attribute use
            // "TestsFailed"; the key must match the caller's dictionary exactly or a
            // KeyNotFoundException is thrown.
            this.HumidifierPlateTestsFailed = Convert.ToBoolean(values["Humidifier Plate Test Failed"][0]);
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing");

            // The element is returned unattached, and the caller decides where it goes.
            XmlElement mainElement =          document.CreateElement("HumidifierPlateTest");

            XmlAttribute attribute =          document.CreateAttribute("HumidifierAttached");
            attribute.Value =                 this.HumidifierAttached.ToString();
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("HumidifierPlateTestsFailed");
            attribute.Value =                 this.HumidifierPlateTestsFailed.ToString();
            mainElement.SetAttributeNode(attribute);

            return mainElement;
        }
        #endregion
    }
}
