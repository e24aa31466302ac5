/*
 * Extends its base with a therapy mode, a therapy mode variant and an auto-off flag decoded from
 * named config bytes. The base constructor runs first with the same dictionary and version. This
 * class then range-checks the mode through its setter, maps the variant byte through GetVariant,
 * and reads auto-off as nonzero-is-true. ToXml takes the base's node and appends one
 * PerformanceCheckCode2 child that carries the mode and auto-off values.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode2 : PerformanceCheckCode2Base
    {
        #region Enums
        /// <summary>
        /// The mode byte is cast straight to these members, so their order fixes the numbering from
        /// CPAP 0 to CPAPCheck 4; inserting a member shifts every later value and the range check.
        /// </summary>
        public enum TherapyModes
        {
            CPAP,
            BiLevel,
            AutoCPAP,
            AutoBiLevel,
            CPAPCheck,
        }
        #endregion

        #region Properties
        private TherapyModes? _therapyMode;
        public TherapyModes? TherapyMode 
        {
            get
            {
                return this._therapyMode;
            }
            private set
            {
                // Enum.GetValues returns members sorted by value, so Last is CPAPCheck and
                // maxValue is 4; casting value to byte would throw if it were null, but the
                // constructor only passes a cast byte.
                int maxValue = (byte)Enum.GetValues(typeof(TherapyModes)).Cast<TherapyModes>().Last();
                byte comparisonValue = (byte)value;

                // Bytes 0 to 4 keep their mode; for example raw 7 casts to an unnamed TherapyModes
                // value, fails the 7 > 4 check, and the mode becomes null.
                if ( comparisonValue > maxValue )
                {
                    this._therapyMode = null;
                }
                else
                {
                    this._therapyMode = value;
                }
            }
        }
        public bool AutoOffEnabled { get; private set; }
        #endregion

        #region Constructors
        public PerformanceCheckCode2(Dictionary<string, List<Byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
            : base(config, version)
        {
            this.TherapyMode = (TherapyModes)config["Therapy Mode"][0];
            this.TherapyModeVariant = GetVariant(config["Therapy Mode Variant"][0]);
            this.AutoOffEnabled = Convert.ToBoolean(config["Auto Off"][0]);
        }
        #endregion

        #region
        /// <summary>
        /// Bytes 0 to 4 map to single flags and 5 to EZAutoStart combined with OptiStart; any byte
        /// above 5 matches no case and the result stays null.
        /// </summary>
        private static TherapyModeVariantFlags? GetVariant(byte variant)
        {
            TherapyModeVariantFlags? retVariant = null;

            switch (variant)
            {
                case 0:
                    retVariant = TherapyModeVariantFlags.None;
                    break;
                case 1:
                    retVariant = TherapyModeVariantFlags.EZStart;
                    break;
                case 2:
                    retVariant = TherapyModeVariantFlags.AutoTrial;
                    break;
                case 3:
                    retVariant = TherapyModeVariantFlags.OptiStart;
                    break;
                case 4:
                    retVariant = TherapyModeVariantFlags.EZAutoStart;
                    break;
                case 5:
                    retVariant = (TherapyModeVariantFlags.EZAutoStart | TherapyModeVariantFlags.OptiStart);
                    break;
            }

            return retVariant;
        }
        #endregion

        #region IToXML Methods
        public override XmlNode ToXml(XmlDocument document)
        {
            // The base node is built first and is the node returned; this method only adds a child
            // element beneath it.
            XmlNode mainElement = base.ToXml(document);

            XmlElement perfCheckCode2Element = document.CreateElement("PerformanceCheckCode2");
            
            XmlAttribute attribute = document.CreateAttribute("TherapyMode");
            attribute.Value = this.TherapyMode.HasValue ? this.TherapyMode.ToString() : "Null";
            perfCheckCode2Element.SetAttributeNode(attribute);

            attribute = document.CreateAttribute("AutoOffEnabled");
            attribute.Value = this.AutoOffEnabled.ToString();
            perfCheckCode2Element.SetAttributeNode(attribute);

            mainElement.AppendChild(perfCheckCode2Element);

            return mainElement;
        }
        #endregion
    }
}
