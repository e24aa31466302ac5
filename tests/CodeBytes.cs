/*
 * Supplies the fixtures the decoder tests share. Build produces a name-to-bytes map with every
 * field key set to one zero byte, so a decoder can read any field without a missing key, and
 * callers then override single fields to test one rule at a time. Dump renders any IXmlDebug
 * object into a fresh XmlDocument, and Attribute reads one attribute back by XPath, so tests can
 * assert on the emitted XML as strings. The helpers keep no state, and each call builds new
 * objects.
 */
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.Tests
{
    /// <summary>
    /// Builds the byte dictionary a caller hands to the decoders, and dumps decoded objects to XML.
    /// </summary>
    internal static class CodeBytes
    {
        /// <summary>
        /// Pipe-separated key names, each of which becomes one dictionary entry in Build. A name
        /// must match the string a decoder looks up, spelling included, or that decoder will not
        /// find its field. "Code Number" must stay in the list because Build writes into its
        /// existing entry. "1-Day AHI" is left out because it is the one two-byte field, and Build
        /// adds it separately.
        /// </summary>
        private const string Keys =
            "1-Day Large Leak|1-Day Majority Plate Setting|1-Day Majority Tube Setting|1-Day Plate On Percent|" +
            "1-Day Session Ends Abnormal|1-Day Session Ends Auto Off|1-Day Session Ends Button Press|1-Day Session Ends Error|" +
            "1-Day Session Ends Event|1-Day Session Ends Pseudo Session|1-Day Session Ends Reserved|1-Day Session Ends Rx Change|" +
            "1-Day Session Ends Serial Communication|1-Day Session Starts Auto On|1-Day Session Starts Button Press|" +
            "1-Day Session Starts Power Restore/Error|1-Day Session Starts Pseudo Session|1-Day Session Starts Reserved|" +
            "1-Day Session Starts Rx Change|1-Day Session Starts Serial Communication|1-Day Therapy Hours|1-Day Tube On Percent|" +
            "Accessories Status Bit 2 Reserved|Accessories Status Bit 4 Reserved|Accessories Status Bit 5 Reserved|" +
            "Accessories Status Bit 6 Reserved|Accessories Status Bit 7 Reserved|Adaptive Humidification|Ambient Light Sensor|" +
            "Ambient Sensor Fault|Auto Off|Auto On|Auto Trial Active|Auto Trial Continuous Hours Achieved|Auto Trial Days|" +
            "Auto Trial Minimum Hours Achieved|Auto Trial Rx Days Issued|Auto Trial Rx Days Used|Backup Breath|" +
            "Battery Pack Attached|Bi-Level Trial Days Remaining|Bluetooth Connection|Bluetooth Connection present|" +
            "Bluetooth Stack Fault|Breath Rate|CRC|Code Number|Comfort Feature Enabled|Comfort Feature Lock|" +
            "Comfort Feature Setting|Comfort Feature Type|Data Persistence|Error Log Review|Execution Sequence|" +
            "Field 5 Reserved|Field 6 Reserved|Field 7 Reserved|Field 9 Reserved|Fixed Humidification|Heated Tube Detected|" +
            "Heated Tube Humidification|Heated Tube Setting|Humdification Disconnected|Humidification Mode Control|" +
            "Humidification Status|Humidifier Attached|Humidifier Detected|Humidifier Plate Test Failed|Humidifier Setting|" +
            "Humifier Tube Test Failed|Inspiratory Time|Insufficient power supply for humidification mode|" +
            "Last Day Pressure 0|Last Day Pressure 1|Last Session Information|Mask Type Allow Screen View|Mask Type Lock|" +
            "Mask Type Setting|Micro PI Fault detected last session|Micro PI Low battery last session|" +
            "Micro PI entered Fixed mode last session|Micro PI present last session|Micro SD card is full|" +
            "Micro SD card present|Modem Call Status Code|Modem Call Status Type|Motor Calibration|Optional Screens Enabled|" +
            "Plate Fault|Pulse Ox Good Study (1-day)|Ramp Start Pressure|Ramp Time|Ramp Type|SD card is full|SD card present|" +
            "Test Failed|Therapy Mode|Therapy Mode Variant|Therapy Pressure 0|Therapy Pressure 1|Therapy Pressure 2|" +
            "Therapy Pressure 3|Therapy Pressure 4|Therapy Pressure 5|Therapy Setting 0|Therapy Setting 1|" +
            "Therapy Setting 2|Therapy Setting 3|Therapy Setting 4|Tube Attached|Tube fault|Tubing Lock|" +
            "Tubing Type Allow Screen View|Tubing Type Setting";

        /// <summary>
        /// Every key any decoder reads, each one zero byte (the AHI two), with the given overrides.
        /// </summary>
        public static Dictionary<string, List<byte>> Build(int codeNumber, params (string Key, byte Value)[] overrides)
        {
            Dictionary<string, List<byte>> bytes = new Dictionary<string, List<byte>>();
            // Every listed key gets its own one-element list, so changing one field's list never
            // touches another's. A duplicated name would only overwrite its entry with the same
            // single zero.
            foreach (string key in Keys.Split('|'))
            {
                bytes[key] = new List<byte> { 0 };
            }
            // Low byte first, then high byte, which is the order the Code1 AHI test fills in:
            // 0x2C, 0x01 gives 0x012C = 300.
            bytes["1-Day AHI"] = new List<byte> { 0, 0 };
            // Writes into the list already created for "Code Number", and the cast keeps only the
            // low byte. For example, -1 becomes 255. An override naming "Code Number" would still
            // replace this, because overrides are applied afterwards.
            bytes["Code Number"][0] = (byte)codeNumber;
            // Overrides run last, so they win over the zero defaults. Each one replaces the whole
            // list with a single byte, so this path cannot set a two-byte field; tests that need
            // one assign the list directly. A key missing from Keys is added as a new entry.
            foreach ((string key, byte value) in overrides)
            {
                bytes[key] = new List<byte> { value };
            }
            return bytes;
        }

        /// <summary>
        /// Dumps the object on a new document and appends the returned node after.
        /// </summary>
        public static XmlDocument Dump(IXmlDebug debug)
        {
            // A new document on every call, so nodes from different dumps never share an owner
            // document. ToXml has to create its node from the document it is given, or AppendChild
            // throws. Appending makes the node the document element, which the absolute "/..."
            // XPath queries rely on.
            XmlDocument document = new XmlDocument();
            XmlNode node = debug.ToXml(document);
            document.AppendChild(node);
            return document;
        }

        /// <summary>
        /// The value of the attribute the XPath names, or null where there is none.
        /// </summary>
        public static string Attribute(XmlDocument document, string xpath)
        {
            // SelectSingleNode gives the first match or null. For an attribute path, the node's
            // Value is the attribute text. Returning null instead of throwing lets tests assert
            // that an attribute was left out.
            XmlNode node = document.SelectSingleNode(xpath);
            return node == null ? null : node.Value;
        }
    }
}
