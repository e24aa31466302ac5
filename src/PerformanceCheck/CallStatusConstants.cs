using System.Linq;

namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// This enum represents the possible types of status codes.
    /// Within parentheses are the callStatusCodes for which this type is applicable
    /// </summary>
    public enum CallStatusType
    {
        /// <summary>
        /// This status type is displayed for "in progress" call status codes (Connecting, Connected, InConvo)
        /// </summary>
        InProgress = 0,
        /// <summary>
        /// This status type is displayed for connection or transport layer errors. (failed to connect, network error, connection terminated)
        /// </summary>
        FailNetwork,
        /// <summary>
        /// This status type is displayed for encryption or validation errors. (TimedOutWaitingForCommandFromEA, failedRTPChallenge, incorrectRTPCRC,
        /// IncorrectRTPVersion, InvalidRTPMsgType, InvalidRTPMsgFormat, FaultyResponse)
        /// </summary>
        FailRTP,
        /// <summary>
        /// This status type is displayed for errors originating from the Encore backend infrastructure. (FailedDBUpdate)
        /// </summary>
        FailEncore,
        /// <summary>
        /// This status type is displayed for errors specific to the device's phoneHome configuration and settings. (Decommissioned, MismatchedIMEI)
        /// </summary>
        FailInternal,
        /// <summary>
        /// Asset.Bad sim card, or no sim reported.
        /// </summary>
        UnknownCallStatusType = 155,
    }

    /// <summary>
    /// This enum represents the possible types of status codes.
    /// For a detailed explanation of the StatusCodes please reference the document:
    /// SleepLinkDocuments/DevelopmentTeamDocuments/SleepLink Back-End Systems documentation/
    /// PhoneHome to Clinical DB (V4) -> Request Processing Codes.docx
    /// all of the codes are not included here... only those that Encore sends during a call attempt.
    /// </summary>
    public enum CallStatusCode
    {
        /// <summary>
        /// "typeCode" = 0 (inProgress)
        /// durus only
        /// </summary>
        Connecting = 0,
        /// <summary>
        /// "typeCode" = 0 (inProgress)
        /// durus only
        /// </summary>
        Connected,
        /// <summary>
        /// "typeCode" = 0 (inProgress)
        /// durus only
        /// </summary>
        InConversation,
        /// <summary>
        /// "typeCode" = 0 (inProgress)
        /// </summary>
        CallCompleted,
        /// <summary>
        /// "typeCode" = 0 (inProgress)
        /// durus only
        /// </summary>
        PoweringUpRadio,
        /// <summary>
        /// "typeCode" = 1 (failNetwork)
        /// (failed to connect -- serving area)
        /// </summary>
        ConnectionAttemptedWithNoNetwork,
        /// <summary>
        /// "typeCode" = 1 (failNetwork)
        /// durus only
        /// </summary>
        NoDataConnection,
        /// <summary>
        /// "typeCode" = 1 (failNetwork)
        /// </summary>
        ConnectionTerminated,
        /// <summary>
        /// "typeCode" = 1 (failNetwork)
        /// durus only
        /// </summary>
        NetworkError,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        TimedOutWaitingForCommandFromEA,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        FailedRTPChallenge,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        IncorrectRTPCRC,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        IncorrectRTPVersion,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        InvalidRTPMsgType,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        InvalidRTPMsgFormat,
        /// <summary>
        /// "typeCode" = 2 (failRTP)
        /// </summary>
        FaultyResponse,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// </summary>
        NeverInPrescriptionOrDecommissioned,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// </summary>
        ActiveButSerialNumbersDontMatchPatient,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// durus only
        /// There are too many phoneHome requests in the queue, drop this request.
        /// </summary>
        TooBusy,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// durus only
        /// </summary>
        ModemNotConfigured,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// durus only
        /// Sim card is inserted but system is unable to communicate with it.
        /// </summary>
        CantReadSIMCard,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// durus only
        /// Actively using a different SIM card than what the modem was built with.
        /// </summary>
        SIMDoesntMatchTheOneModemWasBuiltWith,
        /// <summary>
        /// "typeCode" = 4 (failInternal)
        /// durus only
        /// sim card is locked.
        /// </summary>
        SIMisPINLocked,
        /// <summary>
        /// Asset.Bad sim card, or no sim reported.
        /// </summary>
        UnknownCallStatusCode,
    }
}
