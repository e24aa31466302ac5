/*
 * Numbers each user interaction type with an explicit integer code. Invalid is 0, so an unset
 * value reads as Invalid. The TypeConverter attribute names LocalizedEnumConverter, so code that
 * converts through the TypeConverter mechanism uses that class rather than the default enum
 * converter.
 */
using System;
using System.ComponentModel;
using Zentevik.Obtedex.TherapyDataContainers;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// User Interaction Type as defined by Zentevik Clinical Information System Initiative (PCIS endusedocument_pcis_v0.10_r03)
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum InteractionTypes
    {
        Invalid = 0,
        ComplianceDownload = 1,
        /// <summary>
        /// Codes 2, 6 and 8 have no member, so casting one of those numbers gives a value that
        /// Enum.IsDefined reports as false.
        /// </summary>
        FOSQ = 3,
        ComplianceTherapyDownload = 4,
        MedicalHistory = 5,
        DevicePrescription = 7,
        ComplianceDownloadREMstarAuto = 9,
        MaskPrescription = 10,
        HumidifierPrescription = 11,
        FilterReplacement = 12,
        TubingReplacement = 13,
        OtherAccessoryPrescription = 14,
        SleepLinkModemInitialization = 15,
        SleepLinkModemRemoteSettingsModification = 16,
        SleepLinkModemCall = 17,
        SleepLinkModemExceptionCall = 18,
        SleepLinkModemDeactivation = 19,
        SleepLinkComplianceDownload = 20,
        /// <summary>
        /// Code 21 is skipped, so PrescriptionDeliverySuccess follows SleepLinkComplianceDownload
        /// at 20 with 22.
        /// </summary>
        PrescriptionDeliverySuccess = 22,
        PrescriptionDeliveryFailure = 23,
        NOMAADSetup = 24,
        NOMAADStudy = 25,
        PatientContact = 26,
        SleepLinkOximetryDownload = 27,
        VentilatorTherapyDownload = 28,
        SleepTherapyComplianceDownload = 29,
        CPRSOrder = 30,
        IssueEquipment = 31,
        ReplaceEquipment = 32,
        PrescriptionSettingsChange = 33,
        /// <summary>
        /// VentilatorTherapyDownload2 is 35 while VentilatorTherapyDownload is 28, and 34 has no
        /// member.
        /// </summary>
        VentilatorTherapyDownload2 = 35,
        SleepTherapyComplianceDownload2 = 36,
        SleepTherapyComplianceDownload3 = 37,
        CDB12ComplianceDownload = 38,
        PhoneInCompliance = 39,
        ESS = 40, //Epworth Sleepiness Scale
        FollowUpForm = 41,
        ShortFOSQ = 42,
        ComplianceVIC = 43,
        HL7ProcedureOrder = 44,
        PatientActive = 45,
        PatientInactive = 46,
        CustomQuestionnaire = 47,
        /// <summary>
        /// ComplianceVIC90, at 48, is the highest code declared.
        /// </summary>
        ComplianceVIC90 = 48
    }
}
