/*
 * Converts one raw pressure byte into a pressure value, using a scale chosen by device version,
 * and writes it as the Pressure attribute of a TherapyPressure element. Raw values above 250 are
 * treated as unsupported and become null.
 */
using System;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode3TherapyPressure : IXmlDebug
    {
        #region Properties
        public Single? Pressure { get; private set; }
        #endregion

        #region Constructors
        public PerformanceCheckCode3TherapyPressure(byte pressure, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
        {
            Single pressureScale = GetPressureScale(version);

            // Raw bytes 251 to 255 give null and 0 to 250 are scaled; Math.Round to one decimal
            // uses round-half-to-even by default, and with a scale of 0.1, for example, raw 123
            // gives 12.3.
            if (pressure > 250)
            {
                // Pressure is not supported on this device
                this.Pressure = null;
            }
            else
            {
                // Pressure scale to convert to cmH2O, round it off
                this.Pressure = (Single)Math.Round((pressure * pressureScale), 1);
            }
        }
        #endregion

        #region Methods
        private static float GetPressureScale(PerformanceCheckVersion version)
        {
            // Starting from the Nirvana scale means a version not named in the switch still gets
            // that scale rather than zero.
            Single pressureScale = ScalingFactors.NIRVANA_PRESSURE_SCALE;

            switch (version)
            {
                case PerformanceCheckVersion.Nirvana:
                    pressureScale = ScalingFactors.NIRVANA_PRESSURE_SCALE;
                    break;
                case PerformanceCheckVersion.ASVNirvana:
                    pressureScale = ScalingFactors.ASV_NIRVANA_PRESSURE_SCALE;
                    break;
                case PerformanceCheckVersion.VentNirvana:
                    pressureScale = ScalingFactors.VENT_NIRVANA_PRESSURE_SCALE;
                    break;
            }

            return pressureScale;
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing"); 

            XmlElement mainElement =           document.CreateElement("TherapyPressure");

            XmlAttribute attribute =           document.CreateAttribute("Pressure");
            // Single.ToString follows the current culture, so the decimal separator can be a comma
            // on some systems.
            attribute.Value =                  this.Pressure.HasValue ? this.Pressure.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            return mainElement; 
        }
        #endregion
    }
}
