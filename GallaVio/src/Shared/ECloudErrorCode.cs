namespace GallaVio.Shared
{
    /// <summary>
    /// Represents Eldalin Cloud error codes for external communication.
    /// </summary>
    public enum ECloudErrorCode
    {
        /// <summary>
        /// Unknown error
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Unspecific error
        /// </summary>
        /// <remarks>
        /// WARNING! Do not use, and explains better made up errors.
        /// </remarks>
        Unspecific = 1,

        #region Communication error

        /// <summary>
        /// Communication error code
        /// </summary>
        CommunicationError = 2,

        /// <summary>
        /// HTTP error code.
        /// </summary>
        HttpError = 3,

        /// <summary>
        /// Invalid response from server
        /// </summary>
        InvalidResponse = 4,

        /// <summary>
        /// File loading error
        /// </summary>
        FileLoadingError = 5,

        /// <summary>
        /// Empty response body
        /// </summary>
        EmptyResponse = 6,

        #endregion Communication error

        #region Authentication error codes

        /// <summary>
        /// Wrong e-mail or password has been supplied in the request.
        /// </summary>
        AuthenticationWrongCredentials = 1000,

        /// <summary>
        /// Account has been locked out.
        /// </summary>
        AuthenticationAccountLockedOut = 1001,

        /// <summary>
        /// Account has two-factor authentication enabled that cannot be verified by supplied tokens alone.
        /// </summary>
        AuthenticationTwoFactorRequired = 1002,

        /// <summary>
        /// E-mail address hasn't been confirmed.
        /// </summary>
        AuthenticationEmailNotConfirmed = 1003,

        /// <summary>
        /// Phone number hasn't been confirmed.
        /// </summary>
        AuthenticationPhoneNotConfirmed = 1004,

        /// <summary>
        /// Supplied refresh token is invalid.
        /// </summary>
        AuthenticationInvalidRefreshToken = 1005,

        /// <summary>
        /// Account is not found in the system.
        /// </summary>
        AccountNotFound = 1006,

        /// <summary>
        /// Error acquired during account creating.
        /// </summary>
        AccountNotCreated = 1007,

        /// <summary>
        /// User role was not added to account.
        /// </summary>
        AccountRolesNotAdded = 1008,

        /// <summary>
        /// Sem fails to send
        /// </summary>
        CannotSendActivationMail = 1013,

        #endregion Authentication error codes

        #region Licence package

        /// <summary>
        /// Licence package was not found in the system.
        /// </summary>
        LicencePackageNotFound = 1020,

        /// <summary>
        /// Licence package is not valid yet. Please check your package validation from date.
        /// </summary>
        LicencePackageIsNotValidYet = 1021,

        /// <summary>
        /// Licence package has expired.
        /// </summary>
        LicencePackageIsExpired = 1022,

        /// <summary>
        /// Licence package has been blocked.
        /// </summary>
        LicencePackageIsBlocked = 1023,

        /// <summary>
        /// Licence package has been already attached to selected infrastructure.
        /// </summary>
        LicencePackageAlreadyAttachedToSelectedInfrastructure = 1024,

        /// <summary>
        /// Licence package has been already attached to another infrastructure.
        /// </summary>
        LicencePackageAlreadyAttachedToAnotherInfrastructure = 1025,

        /// <summary>
        /// Licence package exceed maximum number of devices.
        /// </summary>
        LicencePackageActivationLimitExceeded = 1026,

        /// <summary>
        /// Licence package is not attached to selected agent.
        /// </summary>
        LicencePackageIsNotAttached = 1027,

        /// <summary>
        /// Licence package feature not found in the system.
        /// </summary>
        LicencePackageFeatureNotFound = 1028,

        /// <summary>
        /// Selected infrastructure has attached licence packages.
        /// </summary>
        SelectedInfrastructureHasAttachedLicencePackages = 1029,

        #endregion Licence package

        #region licence error codes

        /// <summary>
        /// Licence with provided ID was not found in the system.
        /// </summary>
        LicenceNotFound = 1050,

        /// <summary>
        /// Licence feature cannot be found in the system.
        /// </summary>
        LicenceFeatureNotFound = 1051,

        #endregion licence error codes

        /// <summary>
        /// Codes in the 1090 block concern uploaded user logs. The numbers are sent to external
        /// clients, so existing values must never be renumbered or reused.
        /// </summary>
        UserLogUploadFailed = 1090,

        /// <summary>
        /// The upload was rejected because of its header.
        /// </summary>
        UploadInvalidHeader = 1091,

        /// <summary>
        /// The upload was rejected because of its file extension.
        /// </summary>
        UploadInvalidExtension = 1092,

        /// <summary>
        /// The 1100 block covers input validation failures, such as malformed e-mail addresses and
        /// licence data, together with the licence and notification errors that follow it.
        /// </summary>
        InvalidEmailFormat = 1100,

        /// <summary>
        /// The requested licence quantity was not accepted.
        /// </summary>
        InvalidLicenceQuantity = 1101,

        /// <summary>
        /// The supplied licence identifier does not have the expected format.
        /// </summary>
        LicenceIdInvalidFormat = 1102,

        /// <summary>
        /// Invalid licence key
        /// </summary>
        InvalidLicenceKey = 1103,

        /// <summary>
        /// License already exists
        /// </summary>
        LicenseAlreadyExists = 1104,

        /// <summary>
        /// The trial license has already valid
        /// </summary>
        CannotExtendTrialLicensePeriod = 1105,

        /// <summary>
        /// The trial license has been already added.
        /// </summary>
        TrialLicenseHasBeenAlreadyAdded = 1106,

        /// <summary>
        /// License is not in the scope.
        /// </summary>
        LicenseIsOutOfScopeOrIsMutuallyExclusive = 1107,

        /// <summary>
        /// Notification was sent in the last 24h. 
        /// </summary>
        NotificationWasSentInLast24H = 1108,
        
        /// <summary>
        /// Invalid application name or it is in use
        /// </summary>
        ApplicationNameIsInvalidOrInUse = 1109,
        /// <summary>
        /// The 1110 block continues the same sequence without gaps. A new code here must take the
        /// next free number instead of shifting existing ones, because clients compare these
        /// numbers directly.
        /// </summary>
        GitHubAccountHasInsufficientPermissionsToInstallApplication = 1110,
        /// <summary>
        /// The service was found, but its state does not allow the requested operation.
        /// </summary>
        ServiceInInvalidState = 1111,
        /// <summary>
        /// The authentication step was started, but it is no longer valid because its time ran out.
        /// </summary>
        AuthenticationActionHasExpired = 1112,
        /// <summary>
        /// The service was not added where the request expected it.
        /// </summary>
        ServiceNotAppended = 1113,
        /// <summary>
        /// The 2000 block holds account lookup and Git connection errors. An unknown account ID is
        /// reported separately from an unknown e-mail, so callers can tell which lookup failed.
        /// </summary>
        AccountIdNotFound = 2000,

        /// <summary>
        /// No account matches the supplied e-mail address.
        /// </summary>
        AccountEmailNotFound = 2001,

        /// <summary>
        /// The Git driver value is not one the system recognises, for example EGitDriver.Unknown,
        /// which is used when no driver was given.
        /// </summary>
        UnknownGitDriver = 2002,
        /// <summary>
        /// The authentication type value is not one the system recognises.
        /// </summary>
        UnknownAuthenticationType = 2003,
        /// <summary>
        /// The authentication type is recognised, but it is switched off.
        /// </summary>
        AuthenticationTypeIsDisabled = 2004,
        /// <summary>
        /// The 3000 block starts with telemetry: a telemetry value arrived whose type the system
        /// cannot handle. Database errors follow in the same block.
        /// </summary>
        UnknownTelemetryValue = 3000,

        /// <summary>
        /// Error during getting database from http or local store.
        /// </summary>
        /// <remarks>
        /// The error code used also as error code for QueryResult in Collection.Query
        /// </remarks>
        CannotGetDatabase = 3001,

        /// <summary>
        /// Error during creating database on http or local store.
        /// </summary>
        /// <remarks>
        /// The error code used also as error code for QueryResult in Collection.Query
        /// </remarks>
        CannotCreateDatabase = 3002,

        /// <summary>
        /// Error during inserting the document in the collection to http or local store.
        /// </summary>
        CannotInsertData = 3003,

        /// <summary>
        /// Mobile device slots limit has been reached.
        /// </summary>
        MobileDeviceSlotsLimitReached = 4000,

        /// <summary>
        /// Atlassian Marketplace map not found.
        /// </summary>
        AtlassianMarketplaceMapNotFound = 5000,

        /// <summary>
        /// Represents PooSeatDay license mode error for allowance only to Cloud Services
        /// </summary>
        AllowedOnlyForCloudServices = 5100,

        /// <summary>
        /// Represents Cloud container not found - no registration was done after sign inter
        /// </summary>
        CloudContainerNotFound = 5101,

        /// <summary>
        /// Worker required for cloud service must be higher then current value
        /// </summary>
        ExpectedWorkerCountIsLowerOrEqualCurrentValue = 5102,

        /// <summary>
        /// Service not reported yet - license can not be readjusted, and it is not possible to estimate a billing value until
        /// the first report will be send.
        /// </summary>
        ServiceNotReportedYet = 5103,

        /// <summary>
        /// Control agent could not be detected in cloud container metadata.
        /// </summary>
        CannotDetectControlAgent = 5104,


        /// <summary>
        /// Successful response 
        /// </summary>
        Success = 99999
    }
}
