using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck;

namespace PerformanceCheckExample
{
    /// <summary>
    /// Plays the caller's part: decodes code 3 of an ASV device and prints its XML, then describes
    /// one therapy mode in words.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Field bytes keyed by field name, as the caller reads them off the code
            Dictionary<string, List<byte>> bytes = new Dictionary<string, List<byte>>
            {
                { "Code Number", new List<byte> { 3 } },
                { "Execution Sequence", new List<byte> { 1 } },
                { "CRC", new List<byte> { 0x5C } },
                { "Therapy Pressure 0", new List<byte> { 32 } },
                { "Therapy Pressure 1", new List<byte> { 40 } },
                { "Therapy Pressure 2", new List<byte> { 80 } },
                { "Therapy Pressure 3", new List<byte> { 120 } },
                { "Therapy Pressure 4", new List<byte> { 160 } },
                { "Therapy Pressure 5", new List<byte> { 255 } }
            };

            PerformanceCheckBase code = PerformanceCheckBase.Create(3, bytes, PerformanceCheckVersion.ASVNirvana);

            // Build the XML on a new document, then append the returned node
            XmlDocument document = new XmlDocument();
            XmlNode node = code.ToXml(document);
            document.AppendChild(node);

            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
            using (XmlWriter writer = XmlWriter.Create(Console.Out, settings))
            {
                document.Save(writer);
            }
            Console.WriteLine();

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(TherapyModes));
            Console.WriteLine("{0}: {1}", TherapyModes.ASVwithAutoEPAP, converter.ConvertToString(TherapyModes.ASVwithAutoEPAP));
        }
    }
}
