using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Class for modeling PC1Fields values of a performance check code
    /// </summary>
    public class PerformanceCheckCode1 : PerformanceCheckBase
    {
        #region Public Members

        /// <summary>
        /// Gets the motor calibration level.
        /// </summary>
        public byte? MotorCalibration { get; private set; }

        /// <summary>
        /// Gets the most recent session start.
        /// </summary>
        public OneDaySessionStarts OneDaySessionStarts { get; private set; }

        /// <summary>
        /// Gets the most recent session end.
        /// </summary>
        public OneDaySessionEnds OneDaySessionEnds { get; private set; }

        /// <summary>
        /// Gets residual AHI.
        /// </summary>
        public float? OneDayAHI { get; set; }

        /// <summary>
        /// Gets the therapy hours.
        /// </summary>
        public float? OneDayTherapyHours { get; set; }

        /// <summary>
        /// Gets the 1 Day 95% leak in l/min.
        /// </summary>
        public byte? OneDayLargeLeak { get; set; }

        /// <summary>
        /// Gets the tube setting used during most of the therapy session.
        /// </summary>
        public byte? OneDayMajorityTubeSetting { get; set; }

        /// <summary>
        /// Initializes a new instance of the PerformanceCheckCode1 class.
        /// </summary>
        /// <param name="config">The container with the values</param>
        /// <param name="version">The version of the performance check to create.</param>
        public PerformanceCheckCode1(Dictionary<string, List<byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
            : base(config, version)
        {
            // Every field is read from config by key and index 0, so a missing key throws
            // KeyNotFoundException and an empty byte list throws ArgumentOutOfRangeException;
            // callers must supply every key this class reads.
            Process(config);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Breaks up the config list into the valid readable values
        /// </summary>
        /// <param name="config">config object</param>
        private void Process(Dictionary<string, List<byte>> config)
        {
            // Accepted range is 0 to 4; any larger byte is reported as null rather than as a
            // calibration level.
            MotorCalibration = config["Motor Calibration"][0];
            if (MotorCalibration > 4)
            {
                MotorCalibration = null;
            }

            OneDaySessionEnds = new OneDaySessionEnds(config);

            // The AHI is two bytes read in the platform's byte order, little-endian on usual
            // hardware, in tenths. For example bytes 0x2C 0x01 give 300, which is 30.0.
            uint bytesToInt = BitConverter.ToUInt16(config["1-Day AHI"].ToArray(), 0);
            // Rounding to one decimal removes float noise from the 0.1 scaling. Values above 100.0
            // (raw above 1000) become null.
            OneDayAHI = (float)Math.Round(bytesToInt * ScalingFactors.AHI_SCALE, 1);
            if (OneDayAHI > 100)
            {
                OneDayAHI = null;
            }

            // A single byte in tenths of an hour, so 255 gives 25.5 and is rejected by the 24-hour
            // limit below, while 240 gives exactly 24.0 and is kept.
            byte therapyHours = config["1-Day Therapy Hours"][0];
            OneDayTherapyHours = (float)Math.Round(therapyHours * ScalingFactors.THERAPY_HOURS_SCALE, 1);
            if (OneDayTherapyHours > 24)
            {
                OneDayTherapyHours = null;
            }

            // Leak is a whole l/min byte, and anything over 100 is treated as unreadable.
            OneDayLargeLeak = config["1-Day Large Leak"][0];
            if (OneDayLargeLeak > 100)
            {
                OneDayLargeLeak = null;
            }

            // Tube settings 0 to 5 are kept and higher bytes become null.
            OneDayMajorityTubeSetting = config["1-Day Majority Tube Setting"][0];
            if (OneDayMajorityTubeSetting > 5)
            {
                OneDayMajorityTubeSetting = null;
            }

            // Session ends are parsed before starts, yet the XML writes starts first; the two are
            // independent, so the order only matters if either constructor has side effects.
            OneDaySessionStarts = new OneDaySessionStarts(config);
        }

        #endregion

        #region Xmlable

        /// <summary>
        /// Prepares an XML element with the data for this object.
        /// </summary>
        /// <param name="document">Xml document</param>
        /// <returns>New XmlElement code or null</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlNode obj = base.ToXml(document);

            // create root element
            XmlElement node = document.CreateElement("PerformanceCheckCode1");

            // Motor calibration setting.
            XmlAttribute attrMotorCalibration = document.CreateAttribute("MotorCalibration");
            // Absent values are written as the literal text "Null" so the attribute is always
            // present for review tools.
            attrMotorCalibration.Value = MotorCalibration == null ? "Null" : MotorCalibration.ToString();
            node.SetAttributeNode(attrMotorCalibration);

            // OneDaySessionStarts is always set in Process, so no null check is made here.
            node.AppendChild(this.OneDaySessionStarts.ToXml(document));

            node.AppendChild(this.OneDaySessionEnds.ToXml(document));

            XmlAttribute attrResidualAHI = document.CreateAttribute("OneDayAHI");
            attrResidualAHI.Value = OneDayAHI == null ? "Null" : OneDayAHI.ToString();
            node.SetAttributeNode(attrResidualAHI);

            XmlAttribute attrOneDayTherapyHours = document.CreateAttribute("OneDayTherapyHours");
            attrOneDayTherapyHours.Value = OneDayTherapyHours == null ? "Null" : OneDayTherapyHours.ToString();
            node.SetAttributeNode(attrOneDayTherapyHours);

            XmlAttribute attrOneDayLargeLeak = document.CreateAttribute("OneDayLargeLeak");
            attrOneDayLargeLeak.Value = OneDayLargeLeak == null ? "Null" : OneDayLargeLeak.ToString();
            node.SetAttributeNode(attrOneDayLargeLeak);

            XmlAttribute attrMajorityOneDayTubeSetting = document.CreateAttribute("OneDayMajorityTubeSetting");
            attrMajorityOneDayTubeSetting.Value = OneDayMajorityTubeSetting == null ? "Null" : OneDayMajorityTubeSetting.ToString();
            node.SetAttributeNode(attrMajorityOneDayTubeSetting);

            // add root element to the base element
            obj.AppendChild(node);

            // The base node is returned, with this code's element appended as its child.
            return obj;
        }

        #endregion
    }
}
