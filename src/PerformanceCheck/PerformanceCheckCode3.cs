using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC Code 3="Fields"="values"
    /// </summary>
    public class PerformanceCheckCode3 : PerformanceCheckBase
    {
        /// <summary>
        /// Gets the zero therapy pressure
        /// </summary>
        public PerformanceCheckCode3TherapyPressure TherapyPressureZero { get; private set; }

        /// <summary>
        /// Gets the one therapy pressure
        /// </summary>
        public PerformanceCheckCode3TherapyPressure TherapyPressureOne { get; private set; }

        /// <summary>
        /// Gets the two therapy pressure
        /// </summary>
        public PerformanceCheckCode3TherapyPressure TherapyPressureTwo { get; private set; }

        /// <summary>
        /// Gets the three therapy pressure
        /// </summary>
        public PerformanceCheckCode3TherapyPressure TherapyPressureThree { get; private set; }

        /// <summary>
        /// Gets the four therapy pressure
        /// </summary>
        public PerformanceCheckCode3TherapyPressure TherapyPressureFour { get; private set; }

        /// <summary>
        /// Gets the five therapy pressure
        /// </summary>
        public PerformanceCheckCode3TherapyPressure TherapyPressureFive { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode3 class.
        /// </summary>
        /// <param name="config">The container with the values</param>
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode3(Dictionary<string, List<byte>> config,
                                     PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
            : base(config, version)
        {
            // Each pressure slot uses the first byte of its own key, so all six keys "Therapy
            // Pressure 0" to "Therapy Pressure 5" must be present. Interpretation of the byte is
            // left to the pressure class, which also receives the version.
            TherapyPressureZero = new PerformanceCheckCode3TherapyPressure(config["Therapy Pressure 0"][0], version);
            TherapyPressureOne = new PerformanceCheckCode3TherapyPressure(config["Therapy Pressure 1"][0], version);
            TherapyPressureTwo = new PerformanceCheckCode3TherapyPressure(config["Therapy Pressure 2"][0], version);
            TherapyPressureThree = new PerformanceCheckCode3TherapyPressure(config["Therapy Pressure 3"][0], version);
            TherapyPressureFour = new PerformanceCheckCode3TherapyPressure(config["Therapy Pressure 4"][0], version);
            TherapyPressureFive = new PerformanceCheckCode3TherapyPressure(config["Therapy Pressure 5"][0], version);
        }

        #region Xmlable

        /// <summary>
        /// Prepares an XML element with the data for this object.
        /// </summary>
        /// <param name="document">Xml document</param>
        /// <returns>New XmlElement containing this object's data or null</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlNode obj = base.ToXml(document);

            // Each pressure is wrapped in its own Pressure0 to Pressure5 element so the six
            // entries stay distinguishable in the output.
            XmlElement root = document.CreateElement("PerformanceCheckCode3");
            AppendPressure(document, root, "Pressure0", TherapyPressureZero);
            AppendPressure(document, root, "Pressure1", TherapyPressureOne);
            AppendPressure(document, root, "Pressure2", TherapyPressureTwo);
            AppendPressure(document, root, "Pressure3", TherapyPressureThree);
            AppendPressure(document, root, "Pressure4", TherapyPressureFour);
            AppendPressure(document, root, "Pressure5", TherapyPressureFive);

            // add root element to the base element
            obj.AppendChild(root);

            return obj;
        }

        /// <summary>
        /// Wraps one pressure's XML in a named element; pressure must be non-null, which the
        /// constructor always ensures.
        /// </summary>
        private static void AppendPressure(XmlDocument document, XmlElement parentElement, string elementName, PerformanceCheckCode3TherapyPressure pressure)
        {
            XmlElement newPressureBase = document.CreateElement(elementName);
            newPressureBase.AppendChild(pressure.ToXml(document));
            parentElement.AppendChild(newPressureBase);
        }

        #endregion

    }
}
