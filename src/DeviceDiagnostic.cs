/*
 * Holds one diagnostic record for a device (a category, a numeric code, a timestamp and an
 * optional raw byte payload) and writes it out as an XML element for debugging. Each property
 * setter stores its value and then calls MarkDirty, with no equality check, so any assignment
 * flags the record as changed, even one that repeats the same value. The constructor goes through
 * three of those setters. ToXml turns the scalar fields into attributes and passes the byte
 * payload to the shared XML utility.
 */
using System;
using System.Xml;

using Zentevik.Obtedex.TherapyDataContainers.Utilities;
using Zentevik.Obtedex.TherapyDataContainers;

using Encore.Logger;
namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Utility class that has information concerning a device diagnostic with regards
    /// to the machine that it belongs ex: a flow limitation diagnostic
    /// </summary>
    [Serializable]
    public class DeviceDiagnostic : BaseDataContainer, IXmlDebug
    {
        private DeviceDiagnosticCategory category;

        public DeviceDiagnosticCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
                MarkDirty();
            }
        }

        private ushort code;

        public ushort Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
                MarkDirty();
            }
        }

        private DateTime timestamp;

        public DateTime Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
                MarkDirty();
            }
        }

        /// <summary>
        /// The array is kept by reference, so if the caller later changes its contents, those
        /// changes show up here without marking the record dirty.
        /// </summary>
        private byte[] data;

        public byte[] Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
                MarkDirty();
            }
        }
        public DeviceDiagnostic(DeviceDiagnosticCategory category, ushort code,
            DateTime timestamp, byte[] data)
        {
            this.category = category;
            Code = code;
            Timestamp = timestamp;
            Data = data;
        }

        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement rootNode = document.CreateElement("DeviceDiagnostic");
            rootNode.SetAttribute("Category", category.ToString());
            rootNode.SetAttribute("Code", code.ToString());
            // DateTime.ToString() with no format uses the current culture, so the text of this
            // attribute can differ between machines.
            rootNode.SetAttribute("Timestamp", timestamp.ToString());
            // A null payload is left out, so the element then carries only the three attributes.
            if (data != null)
            {
                XMLUtility.ToXmlData(document, rootNode, this.Data, true);
            }
            return rootNode;
        }
    }
}
