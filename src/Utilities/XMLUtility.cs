using System;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.Utilities
{
    /// <summary>
    /// Helpers for writing data to XML dumps
    /// </summary>
    public static class XMLUtility
    {
        /// <summary>
        /// Append a "Data" element holding the given bytes to the parent element
        /// </summary>
        /// <param name="document">XML document object</param>
        /// <param name="parent">element to append the data to</param>
        /// <param name="data">bytes to write</param>
        /// <param name="hex">true for hex pairs joined by '-' (05-3A-FF), false for Base64</param>
        public static void ToXmlData(XmlDocument document, XmlElement parent, byte[] data, bool hex)
        {
            XmlElement dataNode = document.CreateElement("Data");
            dataNode.InnerText = hex ? BitConverter.ToString(data) : Convert.ToBase64String(data);
            parent.AppendChild(dataNode);
        }
    }
}
