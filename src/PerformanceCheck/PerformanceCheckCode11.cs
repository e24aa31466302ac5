using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC Code 11="Fields"="values"
    /// </summary>
    public class PerformanceCheckCode11 : PerformanceCheckCode2Base
    {
        #region ASV Therapy Modes

        /// <summary>
        /// All ASV Modes
        /// </summary>
        public enum ASVModes
        {
            /// <summary>
            /// Auto SV (non-hybrid)
            /// </summary>
            autoSV
        }
        #endregion

        #region Other Vent Modes

        #region Vent Modes

        /// <summary>
        /// Vent Modes
        /// </summary>
        public enum VentModes
        {
            CPAP,
            S,
            ST,
            T,
            PC,
            /// <summary>
            /// Indicates ST mode with potential for initiating AVAPS therapy (Respiratory devices only).
            /// </summary>
            AVAPS_AE
        }
        #endregion
        #region Vent Attributes

        /// <summary>
        /// Vent Attributes
        /// </summary>
        public enum VentAttributes
        {
            None,
            BiFlex,
            AVAPS
        }
        #endregion
        #endregion

        #region PC1

        /// <summary>
        /// Gets the automated airway management setting value.
        /// </summary>
        public bool AutomatedAirwayManagement { get; private set; }
        #endregion
        #region PC2

        #region Vent

        /// <summary>
        /// Gets Vent Mode values.
        /// </summary>
        public VentModes? VentMode { get; private set; }


        /// <summary>
        /// Gets Vent Mode attributes.
        /// </summary>
        public VentAttributes? VentAttr { get; private set; }
        #endregion
        #region ASV

        /// <summary>
        /// Gets ASV mode values.
        /// </summary>
        public ASVModes? ASVMode { get; private set; }
        #endregion
        #endregion

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode11 class.
        /// </summary>
        /// <param name="config">The container with the values</param>
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode11(Dictionary<string, List<byte>> config,
                                         PerformanceCheckVersion version = PerformanceCheckVersion.ASVNirvana)
            : base(config, version)
        {
            // Mode and variant bytes are read for every version, so both keys are required even
            // when the version falls to the default branch.
            byte mode = config["Therapy Mode"][0];
            byte variant = config["Therapy Mode Variant"][0];

            // The meaning of the mode byte depends on the device family: ASV devices map it to
            // ASVModes, vent devices map it to VentModes, and other versions leave every mode
            // field null.
            switch (version)
            {
                #region ASV devices
                case PerformanceCheckVersion.ASVNirvana:
                    SetASVModeAndVariant(mode, variant);
                    break;
                #endregion
                #region Vent devices
                case PerformanceCheckVersion.VentNirvana:
                    SetVentModeAndVariant(mode, variant);
                    break;
                #endregion
                default:
                    ASVMode = null;
                    TherapyModeVariant = null;
                    VentMode = null;
                    VentAttr = null;
                    break;
            }
            // Any nonzero byte reads as true; this is read for all versions but only written to
            // XML for vent devices.
            AutomatedAirwayManagement = Convert.ToBoolean(config["Auto Off"][0]);
        }

        #region Private methods

        /// <summary>
        /// Clears the vent fields, so only one family's mode is ever populated at a time.
        /// </summary>
        private void SetASVModeAndVariant(byte mode, byte variant)
        {
            // Only 0 is defined in ASVModes, so every other mode byte yields null.
            if (Enum.IsDefined(typeof(ASVModes), (int)mode))
            {
                ASVMode = (ASVModes)mode;
            }
            else
            {
                ASVMode = null;
            }

            // Variant bytes other than 0x00 and 0x01 become null through GetVariant.
            TherapyModeVariant = GetVariant(variant);

            VentMode = null;
            VentAttr = null;
        }
        /// <summary>
        /// Here the second byte is a vent attribute, not a therapy variant, so TherapyModeVariant
        /// is cleared.
        /// </summary>
        private void SetVentModeAndVariant(byte mode, byte modeAttribute)
        {
            // Enum values follow declaration order: 0 is CPAP and 5 is AVAPS_AE, and bytes above 5
            // become null.
            if (Enum.IsDefined(typeof(VentModes), (int)mode))
            {
                VentMode = (VentModes)mode;
            }
            else
            {
                VentMode = null;
            }

            // 0 is None, 1 is BiFlex and 2 is AVAPS; other bytes become null.
            if (Enum.IsDefined(typeof(VentAttributes), (int)modeAttribute))
            {
                VentAttr = (VentAttributes)modeAttribute;
            }
            else
            {
                VentAttr = null;
            }


            ASVMode = null;
            TherapyModeVariant = null;

        }
        private static TherapyModeVariantFlags? GetVariant(byte variant)
        {
            TherapyModeVariantFlags? ret = null;
            switch (variant)
            {
                case 0x00:
                    ret = TherapyModeVariantFlags.None;
                    break;
                case 0x01:
                    ret = TherapyModeVariantFlags.OptiStart;
                    break;
            }
            return ret;
        }
        #endregion
        #region Xmlable

        /// <summary>
        /// Prepares an XML element with the data for this object.
        /// </summary>
        /// <param name="document">Xml document</param>
        /// <returns>New XmlElement containing this object's data or null</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            // Get the XML Code 2 Base
            XmlNode codeNode = base.ToXml(document);

            // node for pc element
            XmlElement node = document.CreateElement("PerformanceCheckCode11");

            // Therapy mode attribute.
            XmlAttribute attrTherapyMode = document.CreateAttribute("TherapyMode");

            // The attribute name is shared, so the value source must match the switch in the
            // constructor; an unknown version always writes "Null".
            switch (Version)
            {
                case PerformanceCheckVersion.ASVNirvana:
                    attrTherapyMode.Value = ASVMode == null ? "Null" : ASVMode.ToString();
                    break;
                case PerformanceCheckVersion.VentNirvana:
                    attrTherapyMode.Value = VentMode == null ? "Null" : VentMode.ToString();
                    break;
                default:
                    attrTherapyMode.Value = "Null";
                    break;
            }
            node.SetAttributeNode(attrTherapyMode);


            // Vent devices alone get the attribute and airway-management fields, so ASV output
            // omits these attributes entirely.
            if (Version == PerformanceCheckVersion.VentNirvana)
            {
                XmlAttribute attrTherapyModeAttribute = document.CreateAttribute("TherapyModeAttribute");
                attrTherapyModeAttribute.Value = VentAttr == null ? "Null" : VentAttr.ToString();
                node.SetAttributeNode(attrTherapyModeAttribute);

                XmlAttribute attrAutoAirwayManagement = document.CreateAttribute("AutomatedAirwayManagement");
                attrAutoAirwayManagement.Value = AutomatedAirwayManagement.ToString();
                node.SetAttributeNode(attrAutoAirwayManagement);
            }

            // add root element to the base element
            codeNode.AppendChild(node);

            return codeNode;
        }

        #endregion

    }
}
