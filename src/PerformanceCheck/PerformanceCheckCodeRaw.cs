using System;
using System.Collections.Generic;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers.Utilities;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling the raw performance check code.
    /// </summary>
    public class PerformanceCheckCodeRaw : PerformanceCheckBase
    {
        /// <summary>
        /// Gets the raw code bytes
        /// </summary>
        public List<byte> RawCode { get; private set; }

        /// <summary>
        /// Gets the obfuscated code.
        /// </summary>
        public string ObfuscatedCode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCodeRaw class.
        /// </summary>
        /// <param name="byteconfig">The configuration data of bytes.</param>
        public PerformanceCheckCodeRaw(Dictionary<string, List<byte>> byteconfig) :
            base(byteconfig, PerformanceCheckVersion.Nirvana)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCodeRaw class.
        /// </summary>
        /// <param name="byteconfig">The configuration data of bytes.</param>
        /// <param name="rawCode">The raw performance check code.</param>
        public PerformanceCheckCodeRaw(Dictionary<string, List<byte>> byteconfig, List<byte> rawCode) :
            base(byteconfig, PerformanceCheckVersion.Nirvana)
        {
            // RawCode remains null when the constructor without rawCode is used, and ToXml then
            // writes an empty RawCode element.
            RawCode = rawCode;
        }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCodeRaw class.
        /// </summary>
        /// <param name="byteconfig">The configuration data of bytes.</param>
        /// <param name="rawCode">The raw performance check code.</param>
        /// <param name="obfuscatedCode">The obfucated performance check code.</param>
        public PerformanceCheckCodeRaw(Dictionary<string, List<byte>> byteconfig, List<byte> rawCode, string obfuscatedCode) :
            base(byteconfig, PerformanceCheckVersion.Nirvana)
        {
            RawCode = rawCode;
            ObfuscatedCode = obfuscatedCode;
        }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCodeRaw class.
        /// </summary>
        /// <param name="codeNumber">The performance check code number.</param>
        /// <param name="sequence">The performance check sequential number.</param>
        /// <param name="rawCode">The raw performance check code.</param>
        /// <param name="obfuscatedCode">The obfucated performance check code.</param>
        public PerformanceCheckCodeRaw(byte codeNumber, byte sequence, List<byte> rawCode, string obfuscatedCode) :
            base(codeNumber, sequence, PerformanceCheckVersion.Nirvana)
        {
            RawCode = rawCode;
            ObfuscatedCode = obfuscatedCode;
            // The last raw byte is taken as the CRC, so rawCode must contain at least one byte or
            // this throws.
            CRC = rawCode[rawCode.Count - 1];
        }

        #region Xmlable

        /// <summary>
        /// Converts the object to an XmlElement representation
        /// </summary>
        /// <param name="document">The document we build our element from.</param>
        /// <returns>The XML representation or null</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlNode obj = base.ToXml(document);

            // node for pc element
            XmlElement node = document.CreateElement("PerformanceCheckCodeRaw");

            // Obfuscated code attribute.
            XmlAttribute attrObfuscated = document.CreateAttribute("ObfuscatedCode");
            attrObfuscated.Value = ObfuscatedCode == null ? "Null" : ObfuscatedCode;
            node.SetAttributeNode(attrObfuscated);

            // raw performance check code element..  <RawCode><Byte0 Value="05"/><Byte1 Value="3A"/> .. 
            XmlElement rawCodeNode = document.CreateElement("RawCode");
            // BitConverter needs an array, so the list is copied once rather than once per byte.
            byte[] codeArray = RawCode == null ? new byte[0] : RawCode.ToArray();
            for (int byteIndex = 0; byteIndex < codeArray.Length; byteIndex++)
            {
                // Byte0, Byte1, etc..
                XmlElement byteNode = document.CreateElement(string.Format("Byte{0}", byteIndex));
                // Each byte becomes its own numbered element, so the original byte order is kept
                // in the element names.
                XmlAttribute byteValueAttribute = document.CreateAttribute("Value");

                // convert each byte to hex string
                byteValueAttribute.Value = BitConverter.ToString(codeArray, byteIndex, 1);

                byteNode.SetAttributeNode(byteValueAttribute);
                rawCodeNode.AppendChild(byteNode);
            }
            node.AppendChild(rawCodeNode);

            // add root element to the base element
            obj.AppendChild(node);

            return obj;
        }

        #endregion
    }
}
