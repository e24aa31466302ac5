using Encore.Logger;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Accessories statues class to record information related to Performance Check 
    /// </summary>
    public class PerformanceCheckCode19AccessoriesStatus : IXmlDebug
    {
        /// <summary>
        /// Gets the value for the accessories status bit 7 reserved
        /// </summary>
        public Boolean AccessoriesStatusBit7Reserved { get; private set; }

        /// <summary>
        /// Gets the value for the accessories status bit 6 reserved
        /// </summary>
        public Boolean AccessoriesStatusBit6Reserved { get; private set; }

        /// <summary>
        /// Gets the value for the accessories status bit 5 reserved
        /// </summary>
        public Boolean AccessoriesStatusBit5Reserved { get; private set; }

        /// <summary>
        /// Gets the value for the accessories status bit 4 reserved
        /// </summary>
        public Boolean AccessoriesStatusBit4Reserved { get; private set; }

        /// <summary>
        /// Gets the value for the bluetooth connection
        /// </summary>
        public Boolean BluetoothConnection { get; private set; }

        /// <summary>
        /// Gets the value for the accessories status bit 2 reserved
        /// </summary>
        public Boolean AccessoriesStatusBit2Reserved { get; private set; }

        /// <summary>
        /// Gets the value for the micro SD card present
        /// </summary>
        public Boolean MicroSDCardPresent { get; private set; }

        /// <summary>
        /// Gets the value for the micro SD card is full
        /// </summary>
        public Boolean MicroSDCardIsFull { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode19AccessoriesStatus class
        /// </summary>
        /// <param name="values">The dictionary to format</param>
        public PerformanceCheckCode19AccessoriesStatus(Dictionary<String, List<Byte>> values)
        {
            // Each flag arrives as its own byte keyed by name, and any nonzero byte counts as
            // true.
            AccessoriesStatusBit7Reserved = Convert.ToBoolean(values["Accessories Status Bit 7 Reserved"][0]);
            AccessoriesStatusBit6Reserved = Convert.ToBoolean(values["Accessories Status Bit 6 Reserved"][0]);
            AccessoriesStatusBit5Reserved = Convert.ToBoolean(values["Accessories Status Bit 5 Reserved"][0]);
            AccessoriesStatusBit4Reserved = Convert.ToBoolean(values["Accessories Status Bit 4 Reserved"][0]);
            // The XML attribute for this value is spelled "BlueToothConnection", which differs
            // from the property name; log readers depend on that spelling.
            BluetoothConnection = Convert.ToBoolean(values["Bluetooth Connection"][0]);
            AccessoriesStatusBit2Reserved = Convert.ToBoolean(values["Accessories Status Bit 2 Reserved"][0]);
            MicroSDCardPresent = Convert.ToBoolean(values["Micro SD card present"][0]);
            MicroSDCardIsFull = Convert.ToBoolean(values["Micro SD card is full"][0]);
        }

        /// <summary>
        /// Converts the object to Xml format
        /// </summary>
        /// <param name="document">The Xml Document that will be populated with the object.</param>
        /// <returns>Returns a Xml Node of the object.</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            // Attributes are written from bit 7 down to the lowest bit, matching the order of the
            // property declarations.
            XmlElement accessoriesStatusNode = document.CreateElement("AccessoriesStatus");

            XmlAttribute accessoriesStatusBit7ReservedAttribute = document.CreateAttribute("AccessoriesStatusBit7Reserved");
            accessoriesStatusBit7ReservedAttribute.Value = AccessoriesStatusBit7Reserved.ToString();
            accessoriesStatusNode.SetAttributeNode(accessoriesStatusBit7ReservedAttribute);

            XmlAttribute accessoriesStatusBit6ReservedAttribute = document.CreateAttribute("AccessoriesStatusBit6Reserved");
            accessoriesStatusBit6ReservedAttribute.Value = AccessoriesStatusBit6Reserved.ToString();
            accessoriesStatusNode.SetAttributeNode(accessoriesStatusBit6ReservedAttribute);

            XmlAttribute accessoriesStatusBit5ReservedAttribute = document.CreateAttribute("AccessoriesStatusBit5Reserved");
            accessoriesStatusBit5ReservedAttribute.Value = AccessoriesStatusBit5Reserved.ToString();
            accessoriesStatusNode.SetAttributeNode(accessoriesStatusBit5ReservedAttribute);

            XmlAttribute accessoriesStatusBit4ReservedAttribute = document.CreateAttribute("AccessoriesStatusBit4Reserved");
            accessoriesStatusBit4ReservedAttribute.Value = AccessoriesStatusBit4Reserved.ToString();
            accessoriesStatusNode.SetAttributeNode(accessoriesStatusBit4ReservedAttribute);

            // The attribute name differs in case from the property name, so changing it would
            // change the log format.
            XmlAttribute blueToothConnectionAttribute = document.CreateAttribute("BlueToothConnection");
            blueToothConnectionAttribute.Value = BluetoothConnection.ToString();
            accessoriesStatusNode.SetAttributeNode(blueToothConnectionAttribute);

            XmlAttribute accessoriesStatusBit2ReservedAttribute = document.CreateAttribute("AccessoriesStatusBit2Reserved");
            accessoriesStatusBit2ReservedAttribute.Value = AccessoriesStatusBit2Reserved.ToString();
            accessoriesStatusNode.SetAttributeNode(accessoriesStatusBit2ReservedAttribute);

            XmlAttribute microSDCardPresentAttribute = document.CreateAttribute("MicroSDCardPresent");
            microSDCardPresentAttribute.Value = MicroSDCardPresent.ToString();
            accessoriesStatusNode.SetAttributeNode(microSDCardPresentAttribute);

            XmlAttribute microSDCardIsFullAttribute = document.CreateAttribute("MicroSDCardIsFull");
            microSDCardIsFullAttribute.Value = MicroSDCardIsFull.ToString();
            accessoriesStatusNode.SetAttributeNode(microSDCardIsFullAttribute);

            return accessoriesStatusNode;
        }
    }
}
