using System;
using System.Collections.Generic;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC Code 4="Fields"="values"
    /// </summary>
    public class PerformanceCheckCode4 : PerformanceCheckBase
    {
        #region Public Members
        #region PC1 members

        /// <summary>
        /// Gets the optional application screens setting.
        /// </summary>
        public bool OptionalScreensEnabled { get; private set; }

        /// <summary>
        /// Gets the auto trial status.
        /// </summary>
        public PerformanceCheckCode4AutoTrialStatus AutoTrialStatus { get; private set; }

        /// <summary>
        /// Gets the number of days in the auto trial.
        /// </summary>
        public byte AutoTrialDays { get; private set; }

        /// <summary>
        /// Gets the number of auto trial days issued by the physician.
        /// </summary>
        public byte? AutoTrialRxDaysIssued { get; private set; }

        /// <summary>
        /// Gets the number of auto trial days used by the patient.
        /// </summary>
        public byte? AutoTrialRxDaysUsed { get; private set; }

        /// <summary>
        /// Gets the number of bi-level trial days remaining.
        /// </summary>
        public byte? BiLevelTrialDaysRemaining { get; private set; }

        /// <summary>
        /// Gets the humidification info.
        /// </summary>
        public PerformanceCheckCode4Humidification Humidification { get; private set; }

        /// <summary>
        /// Gets the mask type.
        /// </summary>
        public PerformanceCheckCode4MaskType MaskType { get; private set; }

        /// <summary>
        /// Gets the tubing type.
        /// </summary>
        public PerformanceCheckCode4TubingType TubingType { get; private set; }

        #endregion
        #endregion

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode4 class.
        /// </summary>
        /// <param name="config">The container with the values</param> 
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode4(Dictionary<string, List<byte>> config,
                                         PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
            : base(config, version)
        {
            // Humidification, mask, tubing and optional screens are read for every version; the
            // trial fields below only for Nirvana.
            Humidification = new PerformanceCheckCode4Humidification(config);
            MaskType = new PerformanceCheckCode4MaskType(config);
            TubingType = new PerformanceCheckCode4TubingType(config);
            PopulateOptionalScreens(config);

            // Versions other than Nirvana leave AutoTrialStatus null, AutoTrialDays at 0 and the
            // nullable trial counts null. ToXml then skips the status element but still writes the
            // day attributes.
            switch (version)
            {
                case PerformanceCheckVersion.Nirvana:
                    AutoTrialStatus = new PerformanceCheckCode4AutoTrialStatus(config);
                    PopulateAutoTrialDays(config);
                    PopulateAutoTrialRxDaysIssued(config);
                    PopulateAutoTrialRxDaysUsed(config);
                    PopulateBiLevelTrialDaysRemaining(config);
                    break;
            }
        }

        private void PopulateOptionalScreens(Dictionary<string, List<byte>> values)
        {
            // Any nonzero byte is taken as enabled.
            OptionalScreensEnabled = Convert.ToBoolean(values["Optional Screens Enabled"][0]);
        }

        private void PopulateBiLevelTrialDaysRemaining(Dictionary<string, List<byte>> values)
        {
            BiLevelTrialDaysRemaining = values["Bi-Level Trial Days Remaining"][0];
            // Remaining days are kept only from 0 to 63.
            if (BiLevelTrialDaysRemaining > 63)
            {
                BiLevelTrialDaysRemaining = null;
            }
        }

        private void PopulateAutoTrialRxDaysUsed(Dictionary<string, List<byte>> values)
        {
            AutoTrialRxDaysUsed = values["Auto Trial Rx Days Used"][0];
            // Prescribed usage is capped at 30 days, and larger bytes become null.
            if (AutoTrialRxDaysUsed > 30)
            {
                AutoTrialRxDaysUsed = null;
            }
        }

        private void PopulateAutoTrialRxDaysIssued(Dictionary<string, List<byte>> values)
        {
            AutoTrialRxDaysIssued = values["Auto Trial Rx Days Issued"][0];
            if (AutoTrialRxDaysIssued > 30)
            {
                AutoTrialRxDaysIssued = null;
            }
        }

        private void PopulateAutoTrialDays(Dictionary<string, List<byte>> values)
        {
            // Unlike the other trial counts, this byte has no range check and is written as is.
            AutoTrialDays = values["Auto Trial Days"][0];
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

            // node for pc element
            XmlElement node = document.CreateElement("PerformanceCheckCode4");

            XmlAttribute attrOptionalScreens = document.CreateAttribute("OptionalScreensEnabled");
            attrOptionalScreens.Value = OptionalScreensEnabled.ToString();
            node.SetAttributeNode(attrOptionalScreens);

            node.AppendChild(Humidification.ToXml(document));

            node.AppendChild(MaskType.ToXml(document));

            node.AppendChild(TubingType.ToXml(document));

            // A null status marks a version that does not carry trial data.
            if (AutoTrialStatus != null)
            {
                node.AppendChild(AutoTrialStatus.ToXml(document));
            }

            XmlAttribute attrAutoTrialDays = document.CreateAttribute("AutoTrialDays");
            attrAutoTrialDays.Value = AutoTrialDays.ToString();
            node.SetAttributeNode(attrAutoTrialDays);

            XmlAttribute attrAutoTrialRxDaysIssued = document.CreateAttribute("AutoTrialRxDaysIssued");
            attrAutoTrialRxDaysIssued.Value = AutoTrialRxDaysIssued == null ? "Null" : AutoTrialRxDaysIssued.ToString();
            node.SetAttributeNode(attrAutoTrialRxDaysIssued);

            XmlAttribute attrAutoTrialRxDaysUsed = document.CreateAttribute("AutoTrialRxDaysUsed");
            attrAutoTrialRxDaysUsed.Value = AutoTrialRxDaysUsed == null ? "Null" : AutoTrialRxDaysUsed.ToString();
            node.SetAttributeNode(attrAutoTrialRxDaysUsed);

            XmlAttribute attrBiLevelTrialDaysRemaining = document.CreateAttribute("BiLevelTrialDaysRemaining");
            attrBiLevelTrialDaysRemaining.Value = BiLevelTrialDaysRemaining == null ? "Null" : BiLevelTrialDaysRemaining.ToString();
            node.SetAttributeNode(attrBiLevelTrialDaysRemaining);

            // add root element to the base element
            obj.AppendChild(node);

            return obj;
        }

        #endregion
    }
}
