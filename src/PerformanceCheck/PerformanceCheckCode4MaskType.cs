using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Performance Check Code 4
    /// Mask Type
    /// </summary>
    public class PerformanceCheckCode4MaskType : IXmlDebug
    {
        /// <summary>
        /// Whether the Mask Type Lock flag is set to true
        /// </summary>
        public bool MaskTypeLock { get; private set; }

        /// <summary>
        /// Whether the Mask Allow Screen flag is set to true
        /// </summary>
        public bool MaskAllowViewScreen { get; private set; }

        /// <summary>
        /// Mask Type
        /// </summary>
        public byte? MaskTypeSetting { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="values">Values from the performance check code</param>
        public PerformanceCheckCode4MaskType(Dictionary<string, List<byte>> values)
        {
            // Each entry reads only its first byte, so a missing key throws KeyNotFoundException
            // and an empty list throws ArgumentOutOfRangeException. Any non-zero byte counts as
            // true.
            this.MaskTypeLock = Convert.ToBoolean(values["Mask Type Lock"][0]);
            this.MaskAllowViewScreen = Convert.ToBoolean(values["Mask Type Allow Screen View"][0]);
            this.MaskTypeSetting = values["Mask Type Setting"][0];
            // Mask type codes above 7 become null rather than being kept. For example, 9 reads as
            // null, while 0 to 7 are kept as given.
            if(this.MaskTypeSetting > 7)
            {
                this.MaskTypeSetting = null;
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

            XmlElement root = document.CreateElement("MaskType");

            XmlAttribute att1 = document.CreateAttribute("MaskTypeLock");
            att1.Value = this.MaskTypeLock.ToString();
            root.SetAttributeNode(att1);

            XmlAttribute att2 = document.CreateAttribute("MaskAllowViewScreen");
            att2.Value = this.MaskAllowViewScreen.ToString();
            root.SetAttributeNode(att2);

            XmlAttribute att3 = document.CreateAttribute("MaskTypeSetting");
            // A null setting is written as the literal text "Null" so the attribute is always
            // present.
            att3.Value = this.MaskTypeSetting.HasValue ? this.MaskTypeSetting.ToString() : "Null";
            root.SetAttributeNode(att3);

            return root;
        }
    }
}
