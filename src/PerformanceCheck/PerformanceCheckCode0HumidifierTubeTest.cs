/*
 * Reads whether a tube is attached and whether the humidifier tube test failed, each from the
 * first byte of its named entry with nonzero meaning true, and writes both onto a
 * HumidifierTubeTest element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode0HumidifierTubeTest : IXmlDebug
    {
        #region Properties

        public bool TubeAttached { get; private set; }
        public bool HumidifierTubeTestFailed { get; private set; }

        #endregion

        #region Constructors
        public PerformanceCheckCode0HumidifierTubeTest(Dictionary<string, List<Byte>> values)
        {
            this.TubeAttached = Convert.ToBoolean(values["Tube Attached"][0]);
            // Dictionary keys are matched character for character, so this key has to stay spelled
            // "Humifier Tube Test Failed" to find the caller's entry.
            this.HumidifierTubeTestFailed = Convert.ToBoolean(values["Humifier Tube Test Failed"][0]);
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing");

            XmlElement mainElement =          document.CreateElement("HumidifierTubeTest");

            XmlAttribute attribute =          document.CreateAttribute("TubeAttached");
            attribute.Value =                 this.TubeAttached.ToString();
            mainElement.SetAttributeNode(attribute);

            // The attribute name follows the property, not the dictionary key.
            attribute =                       document.CreateAttribute("HumidifierTubeTestFailed");
            attribute.Value =                 this.HumidifierTubeTestFailed.ToString();
            mainElement.SetAttributeNode(attribute);

            return mainElement;
        }
        #endregion
    }
}
