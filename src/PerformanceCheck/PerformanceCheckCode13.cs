using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC Code 13="Fields"="values"
    /// </summary>
    public class PerformanceCheckCode13 : PerformanceCheckCode4
    {
        /// <summary>
        /// Backing fields let the setters apply range checks and scaling on assignment.
        /// </summary>
        private float? _lastDayPressure0;
        private float? _lastDayPressure1;
        private float? _inspiratoryTime;

        #region PC4 properties for vent devices

        /// <summary>
        /// Gets the last day pressure0 value.
        /// </summary>
        public float? LastDayPressure0 
        { 
            get { return _lastDayPressure0; }
            private set
            {
                // A raw byte above 250 is treated as invalid. A kept value is scaled by
                // PressureScale, so raw 80 becomes 10.0 at a 0.125 scale.
                if (value > 250 || value == null)
                {
                    _lastDayPressure0 = null;
                }
                else
                {
                    // PressureScale must already be set before this setter runs, or the result is
                    // scaled by 0.
                    _lastDayPressure0 = (float)Math.Round(((float)value * PressureScale), 1);
                }
            }
        }

        /// <summary>
        /// Gets the last day pressure1 value.
        /// </summary>
        public float? LastDayPressure1 
        { 
            get { return _lastDayPressure1; }
            private set
            {
                if (value > 250 || value == null)
                {
                    _lastDayPressure1 = null;
                }
                else
                {
                    _lastDayPressure1 = (float)Math.Round(((float)value * PressureScale), 1);
                }
            }
        }

        /// <summary>
        ///  Gets the inspiratory time value, stored as the raw value scaled by 0.1.
        /// </summary>
        public float? InspiratoryTime 
        {
            get { return _inspiratoryTime; }
            private set
            {
                // No range limit applies here; raw 12 becomes 1.2 and the largest byte, 255,
                // becomes 25.5.
                if (value == null)
                {
                    _inspiratoryTime = null;
                }
                else
                {
                    _inspiratoryTime = (float)Math.Round(((float)value * ScalingFactors.VENT_NIRVANA_TIME_SCALE), 1);
                }
            }    
        }

        /// <summary>
        /// Gets the reserved field 9 bytes.
        /// </summary>
        public List<byte> Field9Reserved { get; private set; }

        /// <summary>
        /// Gets the data persistence state indication it's ok to leave the data on the device. 
        /// </summary>
        public bool DataPersistence { get; private set; }

        /// <summary>
        /// Gets the device pressure scale
        /// </summary>
        public float PressureScale { get; private set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode13 class.
        /// </summary>
        /// <param name="config">The container with the values</param>
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode13(Dictionary<string, List<byte>> config, 
                                         PerformanceCheckVersion version = PerformanceCheckVersion.ASVNirvana)
            : base(config, version)
        {
            // Only vent devices carry the pressure, inspiratory time and field 9 bytes. For other
            // versions these stay null and PressureScale stays 0.
            if (version == PerformanceCheckVersion.VentNirvana)
            {
                // The scale must be set before the pressures are read, because their setters
                // multiply by it.
                PressureScale = GetPressureScale(version);
                GetLastDayPressure0(config);
                GetLastDayPressure1(config);
                GetInspiratoryTime(config);
                GetField9(config);
            }

            // Data persistence is read for all versions, so the "Data Persistence" key is always
            // required.
            GetDataPersistance(config);
        }

        private static float GetPressureScale(PerformanceCheckVersion version)
        {
            // The 0.1 scale applies to any version not listed; both listed versions use 0.125.
            var scale = ScalingFactors.NIRVANA_PRESSURE_SCALE;

            switch (version)
            {
                case PerformanceCheckVersion.ASVNirvana:
                    scale = ScalingFactors.ASV_NIRVANA_PRESSURE_SCALE;
                    break;
                case PerformanceCheckVersion.VentNirvana:
                    scale = ScalingFactors.VENT_NIRVANA_PRESSURE_SCALE;
                    break;
            }

            return scale;
        }
        internal void GetLastDayPressure0(Dictionary<string, List<byte>> config)
        {
            LastDayPressure0 = config["Last Day Pressure 0"][0];
        }

        internal void GetLastDayPressure1(Dictionary<string, List<byte>> config)
        {
            LastDayPressure1 = config["Last Day Pressure 1"][0];
        }

        internal void GetInspiratoryTime(Dictionary<string, List<byte>> config)
        {
            InspiratoryTime = config["Inspiratory Time"][0];
        }

        internal void GetField9(Dictionary<string, List<byte>> config)
        {
            // The caller's list is stored as given, not copied, so later changes to the config
            // list show through this property.
            Field9Reserved = config["Field 9 Reserved"];
        }

        internal void GetDataPersistance(Dictionary<string, List<byte>> config)
        {
            DataPersistence = Convert.ToBoolean(config["Data Persistence"][0]);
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

            // The base element already holds humidification, mask and tubing.
            XmlNode objCode = base.ToXml(document);

            XmlElement node = document.CreateElement("PerformanceCheckCode13");

            XmlAttribute attrOptionalScreensEnabled = document.CreateAttribute("OptionalScreensEnabled");
            attrOptionalScreensEnabled.Value = OptionalScreensEnabled.ToString();
            node.SetAttributeNode(attrOptionalScreensEnabled);

            // The pressure and timing attributes are tied to the same version check as the
            // constructor that fills them.
            if (Version == PerformanceCheckVersion.VentNirvana)
            {
                XmlAttribute attrLastPressure0 = document.CreateAttribute("LastPressure0");
                attrLastPressure0.Value = LastDayPressure0 == null ? "Null" : LastDayPressure0.ToString();
                node.SetAttributeNode(attrLastPressure0);

                XmlAttribute attrLastPressure1 = document.CreateAttribute("LastPressure1");
                attrLastPressure1.Value = LastDayPressure1 == null ? "Null" : LastDayPressure1.ToString();
                node.SetAttributeNode(attrLastPressure1);

                XmlAttribute attrInspiratoryTime = document.CreateAttribute("InspiratoryTime");
                attrInspiratoryTime.Value = InspiratoryTime == null ? "Null" : InspiratoryTime.ToString();
                node.SetAttributeNode(attrInspiratoryTime);
            }

            XmlAttribute attrDataPersistance = document.CreateAttribute("DataPersistence");
            attrDataPersistance.Value = DataPersistence.ToString();
            node.SetAttributeNode(attrDataPersistance);

            // add root element to the base element
            objCode.AppendChild(node);

            return objCode;
        }

        #endregion
    }
}
