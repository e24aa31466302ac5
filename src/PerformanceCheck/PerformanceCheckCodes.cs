/*
 * Decodes performance-check records from a device log into typed objects and dumps them to XML for
 * debugging. The dictionary-based constructors here map field names to byte lists and read only
 * the first byte of each field they need; a missing key or an empty list throws from the
 * dictionary or list indexer. PerformanceCheckBase.Create picks the decoder class from the code
 * number. Each decoder's base constructor first reads the code number, sequence and CRC. The base
 * ToXml writes those header fields, and code 18 appends its own child element beneath them.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// Holds one flag per session-start cause for a one-day record, each read from a single byte.
    /// </summary>
    public class OneDaySessionStarts : IXmlDebug
    {
        #region Properties

        public bool PseudoSession { get; private set; }

        public bool RxChange { get; private set; }

        public bool Reserved { get; private set; }

        public bool AutoOn { get; private set; }

        public bool SerialCommunication { get; private set; }


        public bool ButtonPress { get; private set; }


        public bool PowerRestoreOrError { get; private set; }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Convert.ToBoolean on a byte yields true for any nonzero value, so 0 clears the flag and
        /// 1, 2 or 255 all set it. The keys must match the field names exactly, including spacing
        /// and the slash in the last one.
        /// </summary>
        public OneDaySessionStarts(Dictionary<string, List<byte>> config)
        {
            this.PseudoSession = Convert.ToBoolean(config["1-Day Session Starts Pseudo Session"][0]);

            this.RxChange = Convert.ToBoolean(config["1-Day Session Starts Rx Change"][0]);

            this.Reserved = Convert.ToBoolean(config["1-Day Session Starts Reserved"][0]);

            this.AutoOn = Convert.ToBoolean(config["1-Day Session Starts Auto On"][0]);

            this.SerialCommunication = Convert.ToBoolean(config["1-Day Session Starts Serial Communication"][0]);

            this.ButtonPress = Convert.ToBoolean(config["1-Day Session Starts Button Press"][0]);

            this.PowerRestoreOrError = Convert.ToBoolean(config["1-Day Session Starts Power Restore/Error"][0]);
        }

        /// <summary>
        /// Writes each flag as an attribute holding "True" or "False", the text that
        /// bool.ToString() produces. The attribute names follow the property names, not the
        /// dictionary keys.
        /// </summary>
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement rootNode = document.CreateElement("OneDaySessionStarts");

            XmlAttribute nodeAttribute = document.CreateAttribute("PseudoSession");
            nodeAttribute.Value = this.PseudoSession.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("RxChange");
            nodeAttribute.Value = this.RxChange.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("Reserved");
            nodeAttribute.Value = this.Reserved.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("AutoOn");
            nodeAttribute.Value = this.AutoOn.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("SerialCommunication");
            nodeAttribute.Value = this.SerialCommunication.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("ButtonPress");
            nodeAttribute.Value = this.ButtonPress.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("PowerRestoreOrError");
            nodeAttribute.Value = this.PowerRestoreOrError.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            return rootNode;
        }

        #endregion

    }

    /// <summary>
    /// Counterpart of OneDaySessionStarts for the causes that ended sessions, decoded and written
    /// out the same way.
    /// </summary>
    public class OneDaySessionEnds : IXmlDebug
    {
        #region Properties

        public bool PseudoSession { get; private set; }

        public bool Event { get; private set; }

        public bool RxChange { get; private set; }

        public bool Reserved { get; private set; }


        public bool Error { get; private set; }


        public bool AutoOff { get; private set; }

        public bool SerialCommunication { get; private set; }

        public bool ButtonPress { get; private set; }

        public bool Abnormal { get; private set; }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Same decoding rule as the start flags: the first byte of each field, with nonzero
        /// meaning true. A field missing from the dictionary throws KeyNotFoundException before any
        /// later flag is read.
        /// </summary>
        public OneDaySessionEnds(Dictionary<string, List<byte>> config)
        {
            this.PseudoSession = Convert.ToBoolean(config["1-Day Session Ends Pseudo Session"][0]);

            this.Event = Convert.ToBoolean(config["1-Day Session Ends Event"][0]);

            this.RxChange = Convert.ToBoolean(config["1-Day Session Ends Rx Change"][0]);

            this.Reserved = Convert.ToBoolean(config["1-Day Session Ends Reserved"][0]);

            this.Error = Convert.ToBoolean(config["1-Day Session Ends Error"][0]);

            this.AutoOff = Convert.ToBoolean(config["1-Day Session Ends Auto Off"][0]);

            this.SerialCommunication = Convert.ToBoolean(config["1-Day Session Ends Serial Communication"][0]);

            this.ButtonPress = Convert.ToBoolean(config["1-Day Session Ends Button Press"][0]);

            this.Abnormal = Convert.ToBoolean(config["1-Day Session Ends Abnormal"][0]);
        }

        /// <summary>
        /// Emits nine attributes on a OneDaySessionEnds element in property order; like the start
        /// flags, it adds no child elements.
        /// </summary>
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement rootNode = document.CreateElement("OneDaySessionEnds");

            XmlAttribute nodeAttribute = document.CreateAttribute("PseudoSession");
            nodeAttribute.Value = this.PseudoSession.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("Event");
            nodeAttribute.Value = this.Event.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("RxChange");
            nodeAttribute.Value = this.RxChange.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("Reserved");
            nodeAttribute.Value = this.Reserved.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("Error");
            nodeAttribute.Value = this.Error.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("AutoOff");
            nodeAttribute.Value = this.AutoOff.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("SerialCommunication");
            nodeAttribute.Value = this.SerialCommunication.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("ButtonPress");
            nodeAttribute.Value = this.ButtonPress.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("Abnormal");
            nodeAttribute.Value = this.Abnormal.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            return rootNode;
        }

        #endregion
    }

    /// <summary>
    /// Decodes two lock flags and two setting levels from a record, turning out-of-range setting
    /// bytes into null so that invalid values appear as missing rather than as numbers.
    /// </summary>
    public class PerformanceCheckCode11ComfortSetting : IXmlDebug
    {
        /// <summary>
        /// Rise time lock setting
        /// </summary>
        public bool RiseTimeLock { get; private set; }

        /// <summary>
        /// Rise time setting
        /// </summary>
        public int? RiseTimeSetting { get; private set; }

        /// <summary>
        /// Biflex lock setting
        /// </summary>
        public bool FlexLock { get; private set; }

        /// <summary>
        /// Biflex setting
        /// </summary>
        public int? BiFlexSetting { get; private set; }

        /// <summary>
        /// Constructor support
        /// </summary>
        public PerformanceCheckCode11ComfortSetting(Dictionary<string, List<byte>> values)
        {
            this.RiseTimeLock = Convert.ToBoolean(values["Comfort Feature Enabled"][0]);
            // Convert.ToInt16 widens the byte, which the int? property then holds. A byte can
            // never be negative, so the lower bound check only rejects 0.
            this.RiseTimeSetting = Convert.ToInt16(values["Comfort Feature Type"][0]);
            // Valid levels are 1 through 6: a byte of 0 or 7 leaves RiseTimeSetting null, while 4
            // is kept.
            if (this.RiseTimeSetting < 1 || this.RiseTimeSetting > 6)
            {
                this.RiseTimeSetting = null;
            }

            this.FlexLock = Convert.ToBoolean(values["Comfort Feature Lock"][0]);
            this.BiFlexSetting = Convert.ToInt16(values["Comfort Feature Setting"][0]);
            // The allowed range here is narrower, 1 through 3, so a byte of 4, which would be a
            // valid rise-time level, becomes null for this setting.
            if (this.BiFlexSetting < 1 || this.BiFlexSetting > 3)
            {
                this.BiFlexSetting = null;
            }
        }

        #region IXmlDebug Members

        /// <summary>
        /// Dump to XML
        /// </summary>
        /// <param name="document">document</param>
        /// <returns>XmlNode</returns>
        XmlNode IXmlDebug.ToXml(XmlDocument document)
        {
            // This ToXml is an explicit interface implementation, so it can be reached only
            // through an IXmlDebug reference; a null document is rejected first.
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            XmlElement rootNode = document.CreateElement("ComfortSetting");

            XmlAttribute nodeAttribute = document.CreateAttribute("RiseTimeLock");
            nodeAttribute.Value = this.RiseTimeLock.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("RiseTimeSetting");
            // A null setting is written as the literal text Null, so the attribute is always
            // present and a rejected byte shows up as Null rather than as an absent attribute.
            nodeAttribute.Value = this.RiseTimeSetting.HasValue ? this.RiseTimeSetting.ToString() : "Null";
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("FlexLock");
            nodeAttribute.Value = this.FlexLock.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("BiFlexSetting");
            nodeAttribute.Value = this.BiFlexSetting.HasValue ? this.BiFlexSetting.ToString() : "Null";
            rootNode.SetAttributeNode(nodeAttribute);

            return rootNode;
        }

        #endregion
    }

    /// <summary>
    /// Common base for the code decoders: it holds the code number, sequence, CRC and layout
    /// version, and its static Create maps a code number to a decoder instance.
    /// </summary>
    public abstract class PerformanceCheckBase : IXmlDebug
    {
        #region Constructor

        /// <summary>
        /// Code numbers with their own layout get a dedicated class, while 5 to 8 and 14 to 17
        /// share PerformanceCheckCodeOther. Any other number, such as 20 or a negative value,
        /// matches no case, so the method returns null and callers must check the result.
        /// </summary>
        public static PerformanceCheckBase Create(int codeNumber, Dictionary<string, List<byte>> byteconfig, PerformanceCheckVersion version)
        {
            PerformanceCheckBase code = null;

            switch (codeNumber)
            {
                case 0:
                    code = new PerformanceCheckCode0(byteconfig, version);
                    break;

                case 1:
                    code = new PerformanceCheckCode1(byteconfig, version);
                    break;

                case 2:
                    code = new PerformanceCheckCode2(byteconfig, version);
                    break;

                case 3:
                    code = new PerformanceCheckCode3(byteconfig, version);
                    break;

                case 4:
                    code = new PerformanceCheckCode4(byteconfig, version);
                    break;

                /* Code 5-8 not defined yet */

                case 9:
                    code = new PerformanceCheckCode9(byteconfig, version);
                    break;

                case 10:
                    code = new PerformanceCheckCode10(byteconfig, version);
                    break;

                case 11:
                    code = new PerformanceCheckCode11(byteconfig, version);
                    break;

                case 12:
                    code = new PerformanceCheckCode12(byteconfig, version);
                    break;

                case 13:
                    code = new PerformanceCheckCode13(byteconfig, version);
                    break;

                // These cases are grouped out of numeric order; this group sends eight code
                // numbers to one shared decoder.
                case 5:
                case 6:
                case 7:
                case 8:
                case 14:
                case 15:
                case 16:
                case 17:
                    code = new PerformanceCheckCodeOther(byteconfig, version);
                    break;

                case 18:
                    code = new PerformanceCheckCode18(byteconfig, version);
                    break;

                case 19:
                    code = new PerformanceCheckCode19(byteconfig, version);
                    break;
            }

            return code;
        }

        /// <summary>
        /// Reads the three header fields from the first byte of their dictionary entries. The
        /// version defaults to Nirvana when a subclass or caller does not pass one.
        /// </summary>
        public PerformanceCheckBase(Dictionary<string, List<byte>> byteconfig, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
        {
            CodeNumber = byteconfig["Code Number"][0];
            Sequence = byteconfig["Execution Sequence"][0];
            CRC = byteconfig["CRC"][0];
            this.Version = version;
        }

        /// <summary>
        /// Builds the header from explicit values instead of a decoded record. CRC is not set here,
        /// so it keeps its default of 0 unless a subclass assigns it through the protected setter.
        /// </summary>
        public PerformanceCheckBase(byte codeNumber, byte sequence, PerformanceCheckVersion version = PerformanceCheckVersion.Nirvana)
        {
            //Initialize member variables
            this.CodeNumber = codeNumber;
            this.Sequence = sequence;
            this.Version = version;
        }

        #endregion

        #region Properties

        public byte CodeNumber { get; private set; }

        public byte Sequence { get; private set; }

        /// <summary>
        /// CRC and Version have protected setters, so subclasses can change them after
        /// construction. CodeNumber and Sequence are fixed once the base constructor runs.
        /// </summary>
        public byte CRC { get; protected set; }

        public PerformanceCheckVersion Version { get; protected set; }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Dump this data to the specified XML document
        /// </summary>
        /// <param name="document">XML document object</param>
        /// <returns>XML element with the contents of this object</returns>
        public virtual XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            // Code 18 calls this first and adds its own element under the returned node, so its
            // dump starts with this PerformanceCheckCode element and the three header attributes.
            XmlElement rootNode = document.CreateElement("PerformanceCheckCode");

            XmlAttribute nodeAttribute = document.CreateAttribute("CodeNumber");
            nodeAttribute.Value = this.CodeNumber.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("Sequence");
            nodeAttribute.Value = this.Sequence.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("CRC");
            nodeAttribute.Value = this.CRC.ToString();
            rootNode.SetAttributeNode(nodeAttribute);

            return rootNode;
        }
        #endregion
    }

    /// <summary>
    /// Decodes REMlog Code 18
    /// </summary>
    public class PerformanceCheckCode18 : PerformanceCheckBase
    {
        #region Properties

        public PerformanceCheckCode3TherapyPressure TherapySettingZero { get; private set; }

        public PerformanceCheckCode3TherapyPressure TherapySettingOne { get; private set; }

        public PerformanceCheckCode3TherapyPressure TherapySettingTwo { get; private set; }

        public PerformanceCheckCode3TherapyPressure TherapySettingThree { get; private set; }

        public PerformanceCheckCode3TherapyPressure TherapySettingFour { get; private set; }

        public Int32 BreathRate { get; private set; }

        public PerformanceCheckCode18.BackupBreathVals BackupBreath { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Unlike the base, this constructor defaults the version to VentNirvana. It passes the
        /// same version to each therapy-pressure decoder, so all five settings are read with one
        /// layout.
        /// </summary>
        public PerformanceCheckCode18(Dictionary<string, List<byte>> config, PerformanceCheckVersion version = PerformanceCheckVersion.VentNirvana)
            : base(config, version)
        {
            // Each of the five therapy settings is built from a single byte of its own field;
            // PerformanceCheckCode3TherapyPressure decides how that byte is read.
            this.TherapySettingZero = new PerformanceCheckCode3TherapyPressure(config["Therapy Setting 0"][0], version);
            this.TherapySettingOne = new PerformanceCheckCode3TherapyPressure(config["Therapy Setting 1"][0], version);
            this.TherapySettingTwo = new PerformanceCheckCode3TherapyPressure(config["Therapy Setting 2"][0], version);
            this.TherapySettingThree = new PerformanceCheckCode3TherapyPressure(config["Therapy Setting 3"][0], version);
            this.TherapySettingFour = new PerformanceCheckCode3TherapyPressure(config["Therapy Setting 4"][0], version);
            // The byte is widened through Int16 into an int, so BreathRate holds the raw value 0
            // to 255 without scaling.
            this.BreathRate = Convert.ToInt16(config["Breath Rate"][0]);

            Int32 backupBreath = Convert.ToInt16(config["Backup Breath"][0]);
            // Values 0, 1 and 2 map by cast to Off, Auto and Fixed in declaration order. Anything
            // from 3 up, for example 5, becomes Reserved, so the property never holds an unnamed
            // enum value.
            if (backupBreath < 3)
            {
                this.BackupBreath = (BackupBreathVals)backupBreath;
            }
            else
            {
                this.BackupBreath = BackupBreathVals.Reserved;
            }
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Dump this data to the specified XML document
        /// </summary>
        /// <param name="document">XML document object</param>
        /// <returns>XML element with the contents of this object</returns>
        public override XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "document missing");
            }

            // The result nests the code-specific element inside the header element. A
            // PerformanceCheckCode element with CodeNumber, Sequence and CRC contains a
            // PerformanceCheckCode18 element, which holds five PressureN children plus the
            // BreathRate and BackupBreath attributes.
            XmlNode parent = base.ToXml(document);
            XmlElement node = document.CreateElement("PerformanceCheckCode18");

            AppendPressure(document, node, "Pressure0", this.TherapySettingZero);

            AppendPressure(document, node, "Pressure1", this.TherapySettingOne);

            AppendPressure(document, node, "Pressure2", this.TherapySettingTwo);

            AppendPressure(document, node, "Pressure3", this.TherapySettingThree);

            AppendPressure(document, node, "Pressure4", this.TherapySettingFour);

            XmlAttribute nodeAttribute = document.CreateAttribute("BreathRate");
            nodeAttribute.Value = this.BreathRate.ToString();
            node.SetAttributeNode(nodeAttribute);

            nodeAttribute = document.CreateAttribute("BackupBreath");
            // Enum ToString gives the member name, such as Auto, rather than the number.
            nodeAttribute.Value = this.BackupBreath.ToString();
            node.SetAttributeNode(nodeAttribute);

            // The header node, not the code 18 element, is returned, so callers receive the header
            // and the details as one node.
            parent.AppendChild(node);

            return parent;
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Wraps the pressure's own XML in a named element, so the five settings, which share one
        /// node type, can be told apart as Pressure0 to Pressure4.
        /// </summary>
        private static void AppendPressure(XmlDocument document, XmlElement parentElement, string elementName, PerformanceCheckCode3TherapyPressure pressure)
        {
            XmlElement root = document.CreateElement(elementName);
            root.AppendChild(pressure.ToXml(document));
            parentElement.AppendChild(root);
        }

        #endregion

        /// <summary>
        /// PerformanceCheckCode18 BackupBreathVals
        /// </summary>
        public enum BackupBreathVals
        {
            /// <summary>
            /// Off
            /// </summary>
            Off,
            /// <summary>
            /// Auto
            /// </summary>
            Auto,
            /// <summary>
            /// Fixed
            /// </summary>
            Fixed,
            /// <summary>
            /// Reserved
            /// </summary>
            Reserved
        };
    }
}
