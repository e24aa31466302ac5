using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Performance Check Code 4
    /// Tubing Type
    /// </summary>
    public class PerformanceCheckCode4TubingType : IXmlDebug
    {
        /// <summary>
        /// Whether the Tubing Type Lock flag is set to true
        /// </summary>
        public bool TubingTypeLock { get; private set; }

        /// <summary>
        /// Whether the Tubing Type Allow Screen flag is set to true
        /// </summary>
        public bool TubingAllowViewScreen { get; private set; }

        /// <summary>
        /// Tubing Type
        /// </summary>
        public TubingType? TubingTypeSetting { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="values">Values from the performance check code</param>
        public PerformanceCheckCode4TubingType(Dictionary<string, List<byte>> values)
        {
            // Each flag is true for any non-zero first byte. The lock key is "Tubing Lock", not
            // "Tubing Type Lock".
            this.TubingTypeLock = Convert.ToBoolean(values["Tubing Lock"][0]);
            this.TubingAllowViewScreen = Convert.ToBoolean(values["Tubing Type Allow Screen View"][0]);
            byte value = values["Tubing Type Setting"][0];
            // Only 0 to 3 are cast to TubingType. A larger byte becomes null rather than an
            // undefined enum value.
            if (value > 3)
            {
                this.TubingTypeSetting = null;
            }
            else
            {
                this.TubingTypeSetting = (TubingType)value;
            }
        }

        /// <summary>
        /// Output internal data to XML
        /// </summary>
        /// <param name="document">The XmlDocument to which to write this object</param>
        /// <returns>XML node</returns>
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement root = document.CreateElement("TubingType");

            XmlAttribute att1 = document.CreateAttribute("TubingTypeLock");
            att1.Value = this.TubingTypeLock.ToString();
            root.SetAttributeNode(att1);

            XmlAttribute att2 = document.CreateAttribute("TubingAllowViewScreen");
            att2.Value = this.TubingAllowViewScreen.ToString();
            root.SetAttributeNode(att2);

            XmlAttribute att3 = document.CreateAttribute("TubingTypeSetting");
            // This writes the enum member name, or "Null" when the setting was out of range.
            att3.Value = this.TubingTypeSetting.HasValue ? this.TubingTypeSetting.ToString() : "Null";
            root.SetAttributeNode(att3);

            return root;
        }
    }
}
