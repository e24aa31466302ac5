using System;
using System.Collections.Generic;
using System.Linq;
using Encore.Logger;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Code 2 class to record information related to Performance Check 
    /// </summary>
    public class PerformanceCheckCode2Base : PerformanceCheckBase
    {
        /// <summary>
        /// The pressure conversion scale factor for the pressure values
        /// </summary>
        private Single pressureScale;

        /// <summary>
        /// The list of ramp types in the performance check
        /// Version 10
        /// </summary>
        public enum RampTypes
        {
            /// <summary>
            /// The ramp type fixed
            /// </summary>
            Fixed,
            /// <summary>
            /// The ramp type Auto
            /// </summary>
            Auto
        }

        /// <summary>
        /// What percentage of time was humidifier tube heated during 1-day summary (Percentage)
        /// </summary>
        private byte? _tubeOnPercent;
        /// <summary>
        /// Gets the tube on percentage
        /// </summary>
        public byte? TubeOnPercent
        {
            get
            {
                return _tubeOnPercent;
            }
            private set
            {
                // A lifted comparison with null is false, so null is stored as null; values 0 to
                // 100 are kept and anything above 100 becomes null.
                if (value > 100)
                {
                    _tubeOnPercent = null;
                }
                else
                {
                    _tubeOnPercent = value;
                }
            }
        }

        /// <summary>
        /// Which plate setting is considered majority for 1-day summary (Plate Setting)
        /// </summary>
        private byte? _majorityPlateSetting;
        /// <summary>
        /// Gets the majority plate setting
        /// </summary>
        public byte? MajorityPlateSetting
        {
            get
            {
                return _majorityPlateSetting;
            }
            private set
            {
                // Plate settings 0 to 5 are kept; anything larger becomes null.
                if (value > 5)
                {
                    _majorityPlateSetting = null;
                }
                else
                {
                    _majorityPlateSetting = value;
                }
            }
        }

        /// <summary>
        /// What percentage of time was humidifier plate heated during 1-day summary (Percentage)
        /// </summary>
        private byte? _plateOnPercent;
        /// <summary>
        /// Gets the plate on percentage
        /// </summary>
        public byte? PlateOnPercent
        {
            get
            {
                return _plateOnPercent;
            }
            private set
            {
                if (value > 100)
                {
                    _plateOnPercent = null;
                }
                else
                {
                    _plateOnPercent = value;
                }
            }
        }

        private TherapyModeVariantFlags? _therapyModeVariant;
        /// <summary>
        /// Gets the therapy mode variant
        /// </summary>
        public TherapyModeVariantFlags? TherapyModeVariant
        {
            get
            {
                return _therapyModeVariant;
            }
            set
            {
                if (value == null)
                {
                    _therapyModeVariant = null;
                }
                else
                {
                    // Only bits that belong to defined flags are kept; for example, if the value
                    // holds a defined flag plus an undefined bit, only the defined flag survives.
                    // None is the starting value, so a value with no defined bits becomes None
                    // rather than null.
                    _therapyModeVariant = Enum.GetValues(typeof(TherapyModeVariantFlags)).Cast<TherapyModeVariantFlags>().Where(flag => (value & flag) == flag).Aggregate(TherapyModeVariantFlags.None, (current, flag) => current | flag);
                }
            }
        }

        /// <summary>
        /// Gets the type of ramp in the therapy
        /// </summary>
        private RampTypes? _rampType;
        /// <summary>
        ///  What type of ramp(Fixed, Auto)
        /// </summary>
        public RampTypes? RampType
        {
            get
            {
                return _rampType;
            }
            private set
            {
                if (value == null)
                {
                    _rampType = null;
                    return;
                }
                // The upper bound is the last declared enum value, currently Auto = 1, so adding a
                // new ramp type at the end raises the limit without changing this code.
                Int32 maxLength = (Int32)Enum.GetValues(typeof(RampTypes)).Cast<RampTypes>().Last();
                Byte val = (Byte)value;
                if (val > maxLength)
                {
                    _rampType = null;
                }
                else
                {
                    _rampType = value;
                }
            }
        }

        /// <summary>
        /// The ramp time of the therapy
        /// </summary>
        private Byte? _rampTime;
        /// <summary>
        ///  Length of therapy ramp in minutes
        /// </summary>
        public Byte? RampTime
        {
            get
            {
                return _rampTime;
            }
            private set
            {
                if (value > 9)
                {
                    _rampTime = null;
                }
                else
                {
                    // The raw byte counts 5-minute steps; for example, 3 becomes 15 minutes, and
                    // the top value 9 becomes 45, which still fits in a byte.
                    _rampTime = (Byte)(value * 5);
                }
            }
        }

        /// <summary>
        /// The start pressure for the ramp on the therapy
        /// </summary>
        private Single? _rampStartPressure;
        /// <summary>
        /// What pressure the therapy ramp started at microbars (translated to cmH2O)
        /// </summary>
        public Single? RampStartPressure
        {
            get
            {
                return _rampStartPressure;
            }
            private set
            {
                // The limit is checked on the raw byte before scaling. With a scale of 0.1, the
                // raw value 250 becomes 25.0, and with 0.125 it becomes 31.3 after rounding to one
                // place.
                if (value > 250)
                {
                    _rampStartPressure = null;
                }
                else
                {
                    if (value != null)
                    {
                        // This uses pressureScale, so the constructor must set the scale before
                        // assigning this property; otherwise the field default of 0 would turn
                        // every pressure into 0.
                        _rampStartPressure = (Single)Math.Round((Double)(value * pressureScale), 1);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the comfort feature
        /// </summary>
        public PerformanceCheckCodeComfortFeatureBase ComfortFeature { get; set; }

        /// <summary>
        /// Gets the comfort setting
        /// </summary>
        /// <remarks>Can only be supported by a version 12</remarks>
        public PerformanceCheckCode11ComfortSetting ComfortSetting { get; set; }

        /// <summary>
        /// Gets a value indicating if the auto on is enabled
        /// </summary>
        public Boolean AutoOnEnabled { get; private set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode2Base class
        /// </summary>
        /// <param name="config">The configuration to format</param>
        /// <param name="version">The version to be used</param>
        public PerformanceCheckCode2Base(Dictionary<String, List<Byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
                                            : base(config, version)
        {
            // This must come first, because the RampStartPressure setter reads the scale.
            pressureScale = GetPressureScale(version);

            TubeOnPercent = config["1-Day Tube On Percent"][0];
            MajorityPlateSetting = config["1-Day Majority Plate Setting"][0];
            PlateOnPercent = config["1-Day Plate On Percent"][0];

            RampTime = config["Ramp Time"][0];
            RampStartPressure = config["Ramp Start Pressure"][0];

            switch (version)
            {
                case PerformanceCheckVersion.ASVNirvana:
                    // The cast does not check the range; the RampType setter turns out-of-range
                    // bytes into null.
                    RampType = (RampTypes)config["Ramp Type"][0];
                    ComfortFeature = new PerformanceCheckCode11ComfortFeature(config);
                    ComfortSetting = null;
                    break;
                case PerformanceCheckVersion.VentNirvana:
                    // VentNirvana never sets RampType, so it stays null, and that version's XML
                    // leaves out the RampType attribute anyway.
                    ComfortSetting = new PerformanceCheckCode11ComfortSetting(config);
                    ComfortFeature = null;
                    break;
                default://Nirvana
                    RampType = (RampTypes)config["Ramp Type"][0];
                    ComfortFeature = new PerformanceCheckCode2ComfortFeature(config);
                    ComfortSetting = null;
                    break;
            }

            AutoOnEnabled = Convert.ToBoolean(config["Auto On"][0]);
        }

        /// <summary>
        /// Converts the object to Xml format
        /// </summary>
        /// <param name="document">The Xml Document that will be populated with the object.</param>
        /// <returns>Returns a Xml Node of the object.</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlNode returnNode = base.ToXml(document);
            XmlElement valuesNode = document.CreateElement("PerformanceCheckCode2Base");

            if (ComfortFeature != null)
            {
                valuesNode.AppendChild(ComfortFeature.ToXml(document));
            }

            XmlAttribute tubeOnPercentAttribute = document.CreateAttribute("TubeOnPercent");
            tubeOnPercentAttribute.Value = TubeOnPercent == null ? "Null" : TubeOnPercent.ToString();
            valuesNode.SetAttributeNode(tubeOnPercentAttribute);

            XmlAttribute majorityPlateSettingAttribute = document.CreateAttribute("MajorityPlateSetting");
            majorityPlateSettingAttribute.Value = MajorityPlateSetting == null ? "Null" : MajorityPlateSetting.ToString();
            valuesNode.SetAttributeNode(majorityPlateSettingAttribute);

            XmlAttribute plateOnPercentAttribute = document.CreateAttribute("PlateOnPercent");
            plateOnPercentAttribute.Value = PlateOnPercent == null ? "Null" : PlateOnPercent.ToString();
            valuesNode.SetAttributeNode(plateOnPercentAttribute);

            // VentNirvana and any other version not listed here skip TherapyModeVariant and
            // RampType.
            if (Version == PerformanceCheckVersion.Nirvana || Version == PerformanceCheckVersion.ASVNirvana || Version == PerformanceCheckVersion.Sojourn)
            {
                XmlAttribute therapyModeVariantAttribute = document.CreateAttribute("TherapyModeVariant");
                therapyModeVariantAttribute.Value = TherapyModeVariant == null ? "Null" : TherapyModeVariant.ToString();
                valuesNode.SetAttributeNode(therapyModeVariantAttribute);

                XmlAttribute rampTypeAttribute = document.CreateAttribute("RampType");
                rampTypeAttribute.Value = RampType == null ? "Null" : RampType.ToString();
                valuesNode.SetAttributeNode(rampTypeAttribute);
            }

            XmlAttribute rampTimeAttribute = document.CreateAttribute("RampTime");
            rampTimeAttribute.Value = RampTime == null ? "Null" : RampTime.ToString();
            valuesNode.SetAttributeNode(rampTimeAttribute);

            XmlAttribute rampStartPressureAttribute = document.CreateAttribute("RampStartPressure");
            rampStartPressureAttribute.Value = RampStartPressure == null ? "Null" : RampStartPressure.ToString();
            valuesNode.SetAttributeNode(rampStartPressureAttribute);

            XmlAttribute autoOnEnabledAttribute = document.CreateAttribute("AutoOnEnabled");
            autoOnEnabledAttribute.Value = AutoOnEnabled.ToString();
            valuesNode.SetAttributeNode(autoOnEnabledAttribute);

            returnNode.AppendChild(valuesNode);
            return returnNode;
        }

        /// <summary>
        /// Gets the pressure scale factor to differenciate between the products
        /// </summary>
        /// <param name="version">The version to be used</param>
        /// <returns>The scale factor for the pressure values</returns>
        private static Single GetPressureScale(PerformanceCheckVersion version)
        {
            // This default of 0.1 covers Nirvana, Sojourn and any version not listed below.
            Single scale = ScalingFactors.NIRVANA_PRESSURE_SCALE;
            switch (version)
            {
                case PerformanceCheckVersion.Nirvana:
                    scale = ScalingFactors.NIRVANA_PRESSURE_SCALE;
                    break;
                case PerformanceCheckVersion.ASVNirvana:
                    scale = ScalingFactors.ASV_NIRVANA_PRESSURE_SCALE;
                    break;
                case PerformanceCheckVersion.VentNirvana:
                    scale = ScalingFactors.VENT_NIRVANA_PRESSURE_SCALE;
                    break;
            }
            return scale;
        }
    }
}
