using Encore.Logger;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Battery pack test class to record information related to the Performance Check 
    /// </summary>
    public class PerformanceCheckCode19BatteryPackTest : IXmlDebug
    {
        /// <summary>
        /// Gets the value for the battery pack attached
        /// </summary>
        public Boolean BatteryPackAttached { get; private set; }

        /// <summary>
        /// Gets the value for the test failed
        /// </summary>
        public Boolean TestFailed { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode19BatteryPackTest class
        /// </summary>
        /// <param name="values">The dictionary to format</param>
        public PerformanceCheckCode19BatteryPackTest(Dictionary<String, List<Byte>> values)
        {
            // Any nonzero byte counts as true for both battery flags.
            BatteryPackAttached = Convert.ToBoolean(values["Battery Pack Attached"][0]);
            TestFailed = Convert.ToBoolean(values["Test Failed"][0]);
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

            // The element is named "AccessoriesStatus", the same as the accessories element, so
            // under Code 19 two sibling elements share that name and readers must tell them apart
            // by their attributes.
            XmlElement batteryPackTestNode = document.CreateElement("AccessoriesStatus");

            XmlAttribute batteryPackAttachedAttribute = document.CreateAttribute("BatteryPackAttached");
            batteryPackAttachedAttribute.Value = BatteryPackAttached.ToString();
            batteryPackTestNode.SetAttributeNode(batteryPackAttachedAttribute);

            XmlAttribute testFailedAttribute = document.CreateAttribute("TestFailed");
            testFailedAttribute.Value = TestFailed.ToString();
            batteryPackTestNode.SetAttributeNode(testFailedAttribute);

            return batteryPackTestNode;
        }
    }
}
