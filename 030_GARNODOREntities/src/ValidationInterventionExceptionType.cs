namespace GARNODOR.Entities
{
    /// <summary>
    /// Error codes of the intervention validation steps, shown to the technician as numbers and
    /// recorded as short. The history validator accepts 1 to 802. The app builds the message key
    /// InterventionValidation_Title_{name}Error from the name, so every name has its own value.
    /// Groups: 1-10 general, 101-112 start and vehicle preparation, 200-300 vehicle access,
    /// 401-403 CAN check, 501-504 mileage and engine, 601-602 stop key and key box, 701-711
    /// reset and end of booking, 801-802 open/close refused.
    /// </summary>
    public enum ValidationInterventionExceptionType : short
    {
        None = 1,
        Unknown = 2,
        UNKNOWN = 3,
        ErrorUnknown = 4,
        NoTranslation = 5,
        NonApplicationError = 6,
        NoErrorOnDevice = 7,
        TimeOutReached = 8,
        ErrorTimeOutFromAPI = 9,
        ERROR_BACKEND = 10,

        OldTabletCardinalVersion = 101,
        OldODEVersion = 102,
        GetInformationFailed = 103,
        AnalyzeResultPreparationFailed = 104,
        VPStopStartedBookingFailed = 105,
        VPDeleteBookingFailed = 106,
        VPResetDataFailed = 107,
        VPSendingPersonalConfigurationFailed = 108,
        VPImmobilizerFailed = 109,
        VPLockDoorFailed = 110,
        VPCreateBookingFailed = 111,
        StartedBookingFailed = 112,

        ERROR_200 = 200,
        ERROR_201 = 201,
        ERROR_202 = 202,
        ERROR_203 = 203,
        ERROR_204 = 204,
        ERROR_205 = 205,
        ERROR_300 = 300,

        AskConnectionBlackBoxError = 401,
        ResponseBlackBoxCheckCanError = 402,
        BlackBoxRequestValidationError = 403,

        UpdateKilometre = 501,
        EngineState1 = 502,
        EngineState2 = 503,
        VehicleStart = 504,

        InterventionKeyStillOut = 601,
        HousingInformationError = 602,

        StopBookingError_ApiError = 701,
        StopBookingError_OperationTimeoutReached = 702,
        CheckClosedVehicleError_NoLedMessage = 703,
        CheckBookingIsFinishedError_OperationTimeoutReached = 704,
        ResetVehicleError_ApiError = 705,
        CheckResetVehicleError_OperationTimeoutReached = 706,
        CheckResetVehicleError_BlinkingRedLed = 707,
        CheckResetVehicleError_SolidRedGreenOrBlinkingOrangeLed = 708,
        CheckResetVehicleError_SolidRedLed = 709,
        HousingActionSpringError = 710,
        HousingActionRENVATORError = 711,

        HousingOtherLockError = 801,
        HousingVehicleIdleOpenError = 802
    }
}
