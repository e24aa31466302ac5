/*
 * Decodes a modem call status from two raw bytes, a type and a code, into a pair of enum values
 * plus a modem-detected flag. The constructor first sets ModemDetected from the one byte pair that
 * marks no modem. It then picks the status type with an outer switch and reads the code with an
 * inner switch belonging to that type, because the same code number means something different
 * under each type. ToXml writes the type and code as enum names on a ModemCallStatus element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Encore.Logger;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    public class PerformanceCheckCode0ModemCallStatus : IXmlDebug
    {
        #region Properties
        public CallStatusType? ModemcallStatusType { get; private set; }
        public CallStatusCode? ModemCallStatusCode { get; private set; }
        public bool ModemDetected { get; private set; }
        #endregion

        #region Constructors
        public PerformanceCheckCode0ModemCallStatus(Dictionary<string, List<Byte>> values)
        {
            // Only the first byte of each entry is read; a missing key or empty list throws before
            // any property is set.
            byte callStatusType = values["Modem Call Status Type"][0];
            byte callStatusCode = values["Modem Call Status Code"][0];

            // Type and code both 15: no modem installed
            if (callStatusType == 15 && callStatusCode == 15)
            {
                this.ModemDetected = false;
            }
            else
            {
                // Any other pairing counts as a modem being present, including type 15 with a
                // different code such as 0.
                this.ModemDetected = true;
            }

            // Every branch here assigns both ModemcallStatusType and ModemCallStatusCode, and each
            // inner switch has a default, so after construction neither value is null. For the
            // no-modem bytes 15 and 15 the outer default applies, giving UnknownCallStatusType and
            // UnknownCallStatusCode alongside ModemDetected false.
            switch (callStatusType)
            {
                case 0: //InProgress
                    this.ModemcallStatusType = CallStatusType.InProgress;
                    // Under type 0, codes 0 to 4 run from Connecting through PoweringUpRadio, so
                    // type 0 with code 2 gives InProgress and InConversation.
                    switch (callStatusCode)
                    {
                        case 0:
                            this.ModemCallStatusCode = CallStatusCode.Connecting;
                            break;
                        case 1:
                            this.ModemCallStatusCode = CallStatusCode.Connected;
                            break;
                        case 2:
                            this.ModemCallStatusCode = CallStatusCode.InConversation;
                            break;
                        case 3:
                            this.ModemCallStatusCode = CallStatusCode.CallCompleted;
                            break;
                        case 4:
                            this.ModemCallStatusCode = CallStatusCode.PoweringUpRadio;
                            break;
                        // A code with no entry under its type, such as 9 under type 0, becomes
                        // UnknownCallStatusCode while the type is still kept.
                        default:
                            this.ModemCallStatusCode = CallStatusCode.UnknownCallStatusCode;
                            break;
                    }
                    break;
                case 1: //FailNetwork:Failure
                    this.ModemcallStatusType = CallStatusType.FailNetwork;
                    // The same code numbers mean different things per type: code 2 here is
                    // ConnectionTerminated, not InConversation as under type 0.
                    switch (callStatusCode)
                    {
                        case 0:
                            this.ModemCallStatusCode = CallStatusCode.ConnectionAttemptedWithNoNetwork;
                            break;
                        case 1:
                            this.ModemCallStatusCode = CallStatusCode.NoDataConnection;
                            break;
                        case 2:
                            this.ModemCallStatusCode = CallStatusCode.ConnectionTerminated;
                            break;
                        case 3:
                            this.ModemCallStatusCode = CallStatusCode.NetworkError;
                            break;
                        case 4:
                            this.ModemCallStatusCode = CallStatusCode.TimedOutWaitingForCommandFromEA;
                            break;
                        default:
                            this.ModemCallStatusCode = CallStatusCode.UnknownCallStatusCode;
                            break;
                    }
                    break;
                case 2: //FailRTP:Failure
                    this.ModemcallStatusType = CallStatusType.FailRTP;
                    // Type 2 accepts six codes, 0 to 5, and code 6 and above fall to
                    // UnknownCallStatusCode.
                    switch (callStatusCode)
                    {
                        case 0:
                            this.ModemCallStatusCode = CallStatusCode.FailedRTPChallenge;
                            break;
                        case 1:
                            this.ModemCallStatusCode = CallStatusCode.IncorrectRTPCRC;
                            break;
                        case 2:
                            this.ModemCallStatusCode = CallStatusCode.IncorrectRTPVersion;
                            break;
                        case 3:
                            this.ModemCallStatusCode = CallStatusCode.InvalidRTPMsgType;
                            break;
                        case 4:
                            this.ModemCallStatusCode = CallStatusCode.InvalidRTPMsgFormat;
                            break;
                        case 5:
                            this.ModemCallStatusCode = CallStatusCode.FaultyResponse;
                            break;
                        default:
                            this.ModemCallStatusCode = CallStatusCode.UnknownCallStatusCode;
                            break;
                    }
                    break;
                case 3: //FailEncore:Failure
                    this.ModemcallStatusType = CallStatusType.FailEncore;
                    // Type 3 has only codes 0 to 2, so code 3 here gives UnknownCallStatusCode
                    // even though code 3 is a known code under other types.
                    switch (callStatusCode)
                    {
                        case 0:
                            this.ModemCallStatusCode = CallStatusCode.NeverInPrescriptionOrDecommissioned;
                            break;
                        case 1:
                            this.ModemCallStatusCode = CallStatusCode.ActiveButSerialNumbersDontMatchPatient;
                            break;
                        case 2:
                            this.ModemCallStatusCode = CallStatusCode.TooBusy;
                            break;
                        default:
                            this.ModemCallStatusCode = CallStatusCode.UnknownCallStatusCode;
                            break;
                    }     
                    break;
                case 4://FailInternal:Failure
                    this.ModemcallStatusType = CallStatusType.FailInternal;
                    // Type 4 accepts codes 0 to 3; for example type 4 with code 1 gives
                    // FailInternal and CantReadSIMCard.
                    switch (callStatusCode)
                    {
                        case 0:
                            this.ModemCallStatusCode = CallStatusCode.ModemNotConfigured;
                            break; 
                        case 1:
                            this.ModemCallStatusCode = CallStatusCode.CantReadSIMCard;
                            break;
                        case 2:
                            this.ModemCallStatusCode = CallStatusCode.SIMDoesntMatchTheOneModemWasBuiltWith;
                            break;
                        case 3:
                            this.ModemCallStatusCode = CallStatusCode.SIMisPINLocked;
                            break;
                        default:
                            this.ModemCallStatusCode = CallStatusCode.UnknownCallStatusCode;
                            break;
                    }
                    break;
                // For types 5 and above the code byte is not looked at; both enums become their
                // Unknown members whatever it holds.
                default:
                    this.ModemcallStatusType = CallStatusType.UnknownCallStatusType;
                    this.ModemCallStatusCode = CallStatusCode.UnknownCallStatusCode;
                    break;
            }
        }
        #endregion

        #region IToXML Methods
        public XmlNode ToXml(XmlDocument document)
        {
            if (document == null)
                throw new ArgumentNullException("document", "document missing");

            // The element is created detached and returned for the caller to insert.
            XmlElement mainElement =          document.CreateElement("ModemCallStatus");

            XmlAttribute attribute =          document.CreateAttribute("ModemcallStatusType");
            // ToString on a nullable enum that holds a value returns the member name, for example
            // "FailRTP"; the "Null" text covers an unset value.
            attribute.Value =                 this.ModemcallStatusType.HasValue ? this.ModemcallStatusType.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            attribute =                       document.CreateAttribute("ModemCallStatusCode");
            attribute.Value =                 this.ModemCallStatusCode.HasValue ? this.ModemCallStatusCode.ToString() : "Null";
            mainElement.SetAttributeNode(attribute);

            return mainElement;
        }
        #endregion
    }
}
