/*
 * Gathers the facts a licence validity check needs and forwards licence operations to the
 * installed and purchased licence services. CollectValues must run first: it validates its
 * arguments, stores the caller's inputs, asks whether the client is in the red zone and whether
 * the licence is cancelled, and resolves the machine id, expiry date and versions. Any service
 * failures are merged into its out result. The properties then return these stored values, while
 * SaveLicence, InstallLicence, GetActivationKey and CheckRemainingActivableMachine call the
 * services on demand. CurrentStep, set by the caller, changes what SaveLicence sends.
 */
#region

using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.ExternalContracts.Authentication;
using Lanlavik.ExternalContracts.LockClient;
using Lanlavik.Net;
using Lanlavik.Progiciel.ClientLayerInitializationModule.Helper;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
using Lanlavik.Progiciel.Data.Licence.CheckValidity;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.UI.InitializationModule;
using Lanlavik.Security;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.Progiciel.Licence.CheckValidity
{
    /// <summary>
    /// Implémentation de ICheckLicenceValidityData par le client lourd
    /// </summary>
    public class CheckLicenceValidityData : ICheckLicenceValidityData
    {
        #region Variables locales

        /// <summary>
        /// L'étape courante de la procedure de mise a jours de la licence
        /// </summary>
        private ProtectionStep _currentStep = ProtectionStep.DoNotLock;

        /// <summary>
        /// indique si l'utilisateur est sun employé
        /// </summary>
        private bool _isEmploye;

        /// <summary>
        /// Date given to CollectValues, returned unchanged by SystemDate.
        /// </summary>
        private DateTime _systemDate;

        /// <summary>
        /// Date courante de dernière utilisation
        /// </summary>
        private DateTime? _lastUseDate;

        /// <summary>
        /// Licence installée dans l'application
        /// </summary>
        private InstalledLicence _installedLicence;

        /// <summary>
        /// Date d'expiration de la licence de l'application
        /// </summary>
        private DateTime _applicationExpirationDate;

        /// <summary>
        /// Version minimale
        /// </summary>
        private Version _minAuthorizedVersion;

        /// <summary>
        /// Version de l'application
        /// </summary>
        private Version _applicationVersion;

        /// <summary>
        /// indique si l'application est utilisée par un FAH.
        /// </summary>
        private bool _isFah;

        /// <summary>
        /// indique si le client est en zone rouge.
        /// </summary>
        private bool _isClientInRedZone = true;

        /// <summary>
        /// indique si la licence est annulée.
        /// </summary>
        private bool _isLicenceCanceled;

        /// <summary>
        /// Set in CollectValues and passed, together with both a direct and a service-layer
        /// delegate, to each PurchasedLicenceProvider call.
        /// </summary>
        private bool _connectDirectly;

        /// <summary>
        /// Either the caller's machine id or, when that is Guid.Empty, the one returned by the
        /// installed licence service.
        /// </summary>
        private Guid _idMachine;

        /// <summary>
        /// Null until IsConnected is first read; after that, the Internet check result is kept for
        /// the life of this object.
        /// </summary>
        private bool? _isConnected;

        /// <summary>
        /// Indique si l'utilisateur doit activer
        /// </summary>
        private ActivationRequired _activationRequired;

        /// <summary>
        /// Set only by CollectValues; GetVisualActivationKey and LicenceInputProvider depend on it.
        /// </summary>
        private ILicenceInputProvider _licenceInputProvider;

        /// <summary>
        /// Computed once in CollectValues from the authenticated user and the licence.
        /// </summary>
        private bool _userCanHandleLicenceWarnings;

        #endregion // Variables locales

        #region Public implementations

        #region ICheckLicenceValidityData

        /// <see cref="ICheckLicenceValidityData.CollectValues(Guid, InstalledLicence, DateTime, bool, ILicenceInputProvider, bool, IApplicationInfoProvider, User, out BusinessResult)"/>
        public void CollectValues(
            Guid machineId, InstalledLicence licence, DateTime systemDate, bool isEmploye, ILicenceInputProvider licenceInputProvider,
            bool connectDirectly, IApplicationInfoProvider applicationInfoProvider, User authenticatedUser,
            out BusinessResult br)
        {
            // The out result is created before the argument checks. Those checks throw before any
            // field is assigned, so a rejected call leaves earlier values in place.
            br = new BusinessResult();
            if (applicationInfoProvider == null)
            {
                throw new ArgumentNullException("applicationInfoProvider");
            }

            #region Récupération licence

            if (licence == null)
            {
                throw new ArgumentNullException("licence");
            }

            if (licenceInputProvider == null)
            {
                throw new ArgumentNullException("licenceInputProvider");
            }

            #endregion

            _connectDirectly = connectDirectly;
            _isEmploye = isEmploye;
            _installedLicence = licence;
            _systemDate = systemDate;
            // The last use date is copied from the licence at collection time; replacing
            // InstalledLicence later does not refresh it.
            _lastUseDate = _installedLicence.DateOfLastUse;

            #region Check if licence has been paid by client

            _isFah = ServiceApplicationConfigurationHelper.IsFah;
            // Red zone status is requested only for a FAH with a non-internal licence. Otherwise
            // _isClientInRedZone keeps its initial true, and ClientHasPaid returns false.
            if (_isFah && !licence.IsInternalLicence)
            {
                var tmpBr = new BusinessResult();

                // The returned flag is stored even when tmpBr reports a failure.
                _isClientInRedZone = PurchasedLicenceProvider
                    .IsClientInRedZone(licence.ClientId, _connectDirectly, PurchasedLicenceServiceHelper.IsClientInRedZoneDirectly, PurchasedLicenceServiceHelper.IsClientInRedZoneThroughServiceLayer, out tmpBr);
                // A failure or any violation is merged into br, so the caller sees service
                // problems without CollectValues stopping.
                if (tmpBr != null && (!tmpBr.IsSuccess || tmpBr.HasViolations()))
                {
                    if (br != null)
                        br.Merge(tmpBr);
                }
            }
            #endregion

            #region Check if licence has been canceled

            var isSuccess = new BusinessResult();

            // Cancellation is checked through the direct helper regardless of _connectDirectly,
            // and for any licence, internal or not.
            _isLicenceCanceled = PurchasedLicenceServiceHelper.IslicenceCanceledDirectly(licence.LicenceId, out isSuccess);
            if (isSuccess != null && (!isSuccess.IsSuccess || isSuccess.HasViolations()))
            {
                if (br != null)
                    br.Merge(isSuccess);
            }
            #endregion

            #region Récupération date d'expiration de l'application

            // The expiry date comes from the application info, not from the installed licence.
            _applicationExpirationDate = applicationInfoProvider.ApplicationInfo.ExpiryDate;

            #endregion

            #region Récupération identifiant machine

            // Guid.Empty makes the installed licence service supply the machine id.
            if (!machineId.IsEqual(Guid.Empty))
            {
                _idMachine = machineId;
            }
            else
            {
                var tmpBr = new BusinessResult();
                _idMachine = ServiceProviderHelper<IInstalledLicenceService>.Instance.GetMachineId(out tmpBr);
                // Only a failed result is merged here; violations on a successful result are not,
                // unlike the two checks above.
                if (tmpBr != null && !tmpBr.IsSuccess)
                {
                    if (br != null)
                        br.Merge(tmpBr);
                }
            }

            #endregion

            #region Récupération version d'exploitation

            // The current and the minimum versions both pass through
            // VersionUtils.GetCompleteVersion before being stored.
            _applicationVersion = VersionUtils.GetCompleteVersion(applicationInfoProvider.GetApplicationVersion());

            #endregion

            #region Récupération version minimale

            _minAuthorizedVersion = VersionUtils.GetCompleteVersion(applicationInfoProvider.ApplicationInfo.ActivationMinVersion);

            #endregion

            // authenticatedUser is passed on without a null check in this method.
            _userCanHandleLicenceWarnings = licenceInputProvider.UserCanHandleLicenceWarningsInternal(authenticatedUser, licence);
            _licenceInputProvider = licenceInputProvider;
        }

        /// <see cref="ICheckLicenceValidityData.IsEmployee"/>
        public bool IsEmployee
        {
            get { return _isEmploye; }
        }

        /// <see cref="ICheckLicenceValidityData.IsFah"/>
        public bool IsFah
        {
            get { return _isFah; }
        }

        /// <summary>
        /// The setter replaces the licence used by later calls but leaves LastUseDate as collected.
        /// </summary>
        public InstalledLicence InstalledLicence
        {
            get { return _installedLicence; }
            set { _installedLicence = value; }
        }

        /// <see cref="ICheckLicenceValidityData.SystemDate"/>
        public DateTime SystemDate
        {
            get { return _systemDate; }
        }

        /// <see cref="ICheckLicenceValidityData.LastUseDate"/>
        public DateTime? LastUseDate
        {
            get { return _lastUseDate; }
        }

        public bool UserCanHandleLicenceWarnings
        {
            get { return this._userCanHandleLicenceWarnings; }
        }

        /// <see cref="ICheckLicenceValidityData.ClientHasPaid"/>
        public bool ClientHasPaid()
        {
            // Paid means not in the red zone, so the field's initial true makes this false until a
            // red zone check says otherwise.
            return !_isClientInRedZone;
        }

        /// <see cref="ICheckLicenceValidityData.IsLicenceCanceled"/>
        public bool IsLicenceCanceled()
        {
            return _isLicenceCanceled;
        }

        /// <see cref="ICheckLicenceValidityData.SaveLicence"/>
        public void SaveLicence(InstalledLicence installedLicence)
        {
            // Locking and activation expiration dates are encoded into Guids with DateEncoding
            // before being sent. installedLicence and its Domain must be non-null, since both are
            // dereferenced.
            var parameters = new UpdateLicenceParameters
                                 {
                                     DomainId = installedLicence.Domain.Id,
                                     ClientId = installedLicence.ClientId,
                                     ApplicationName = installedLicence.ApplicationName,
                                     LastActivation = installedLicence.LastActivation,
                                     LockingDate = DateEncoding.EncodeDateToGuid(installedLicence.LockingDate),
                                     LockingReason = installedLicence.LockingReason,
                                     ActivationExpirationDate = DateEncoding.EncodeDateToGuid(installedLicence.ActivationExpirationDate),
                                     PeriodicVolumesReportingExpirationDate = installedLicence.PeriodicVolumesReportingExpirationDate
                                 };
            // During the AcceptTermsOfUse step the saved flag is forced to false whatever the
            // licence holds; in any other step the licence's own value is saved.
            if (this._currentStep == ProtectionStep.AcceptTermsOfUse)
                parameters.AcceptedTermsOfUse = false;
            else
                parameters.AcceptedTermsOfUse = installedLicence.AcceptedTermsOfUse;
            var response = ServiceProviderHelper<IInstalledLicenceService>.Instance.UpdateLicence(parameters);
            // A failed update is only written to the trace; no exception or result reaches the
            // caller.
            if (!response.Br.IsSuccess)
            {
                Trace.WriteLine(response.Br.GetAllViolationMessages());
            }
        }

        /// <see cref="ICheckLicenceValidityData.InstallLicence"/>
        public BusinessResult InstallLicence(Stream licenceStream)
        {
            // Stays empty on success; on failure the service's result is merged in, so callers
            // check IsSuccess on the returned value.
            var br = new BusinessResult();
            var parameters = new InstallLicenceParameters
                                 {
                                     InStream = licenceStream
                                 };

            // The stream is handed to the service and is not disposed here, so the caller keeps
            // ownership of it.
            var response = ServiceProviderHelper<IInstalledLicenceService>.Instance.InstallLicence(parameters);
            if (!response.Br.IsSuccess)
            {
                br.Merge(response.Br);
            }

            return br;
        }

        /// <see cref="ICheckLicenceValidityData.ApplicationExpirationDate"/>
        public DateTime ApplicationExpirationDate
        {
            get { return this._applicationExpirationDate; }
        }

        /// <see cref="ICheckLicenceValidityData.WarningDelayBeforeLicenceExpiration"/>
        public int WarningDelayBeforeLicenceExpiration
        {
            // These warning delays are fixed LicenceConstants values and do not depend on the
            // collected data.
            get { return LicenceConstants.WarningDelayBeforeLicenceExpiration; }
        }

        public int WarningDelayBeforeSecondaryLicenceExpiration
        {
            get { return LicenceConstants.WarningDelayBeforeSecondaryLicenceExpiration; }
        }

        /// <see cref="ICheckLicenceValidityData.WarningDelayBeforeDemoExpiration"/>
        public int WarningDelayBeforeDemoExpiration
        {
            get { return LicenceConstants.WarningDelayBeforeDemoExpiration; }
        }

        /// <see cref="ICheckLicenceValidityData.WarningDelayBeforeActivation"/>
        public int WarningDelayBeforeActivation
        {
            get { return LicenceConstants.WarningDelayBeforeActivation; }
        }

        /// <see cref="ICheckLicenceValidityData.WarningDelayBeforeVolumesExhausted"/>
        public int WarningDelayBeforeVolumesExhausted
        {
            get { return LicenceConstants.WarningDelayBeforeVolumesExhausted; }
        }

        /// <see cref="ICheckLicenceValidityData.WarningDelayBeforePeriodicVolumesReportingExhausted"/>
        public int WarningDelayBeforePeriodicVolumesReportingExhausted
        {
            get { return LicenceConstants.DelayBeforePeriodicVolumesReportingExhausted; }
        }

        /// <see cref="ICheckLicenceValidityData.MachineId"/>
        public Guid MachineId
        {
            get { return _idMachine; }
        }

        /// <see cref="ICheckLicenceValidityData.MinAuthorizedVersion"/>
        public Version MinAuthorizedVersion
        {
            get { return this._minAuthorizedVersion; }
        }

        /// <see cref="ICheckLicenceValidityData.IsConnected"/>
        public bool IsConnected
        {
            get
            {
                // The Internet check runs once; later reads return the cached answer even if
                // connectivity changes.
                if (!this._isConnected.HasValue)
                {
                    this._isConnected = InternetConnection.CheckInternetConnection();
                }

                return this._isConnected.Value;
            }
        }

        /// <see cref="ICheckLicenceValidityData.ApplicationVersion"/>
        public Version ApplicationVersion
        {
            get { return this._applicationVersion; }
        }

        /// <see cref="ICheckLicenceValidityData.GetActivationKey(byte[], out Stream, out BusinessResult)"/>
        public byte[] GetActivationKey(byte[] installKey, out Stream licenceStream, out BusinessResult br)
        {
            br = new BusinessResult();

            var localBr = new BusinessResult();
            // The service result goes into localBr and is copied to br only on failure.
            var activationKey = PurchasedLicenceProvider.GetActivationKey(installKey, this._connectDirectly, PurchasedLicenceServiceHelper.GetExternalActivationKeyDirectly, PurchasedLicenceServiceHelper.GetExternalActivationKeyThroughServiceLayer, out licenceStream, out localBr);
            if (!localBr.IsSuccess)
            {
                br.Merge(localBr);
                // On failure null is returned, and licenceStream holds whatever the provider set.
                return null;
            }

            return activationKey;
        }

        /// <see cref="ICheckLicenceValidityData.GetVisualActivationKey(byte[], out byte[])"/>
        public bool GetVisualActivationKey(byte[] installKey, out byte[] activationKey)
        {
            // Forwards to the input provider stored by CollectValues, so this must be called after
            // CollectValues.
            return _licenceInputProvider.Activation(installKey, out activationKey);
        }

        /// <see cref="ICheckLicenceValidityData.CheckRemainingActivableMachine(string, byte[], out bool, out bool,  out int ,out BusinessResult)"/>
        public bool CheckRemainingActivableMachine(string idLicence, byte[] machineHash, out bool activationOnNewMachine, out bool willUseTolerance, out int numberOfPreviousActivations, out BusinessResult br)
        {
            br = new BusinessResult();

            var localBr = new BusinessResult();
            // Both delegates and _connectDirectly are handed to the provider, which also assigns
            // the three out values.
            var hasStillActionableMachines = PurchasedLicenceProvider.CheckExternalRemainingActivableMachine(idLicence, machineHash, this._connectDirectly, PurchasedLicenceServiceHelper.CheckExternalRemainingActivableMachineDirectly, PurchasedLicenceServiceHelper.CheckExternalRemainingActivableMachineThroughServiceLayer, out activationOnNewMachine, out willUseTolerance, out numberOfPreviousActivations, out localBr);
            if (!localBr.IsSuccess)
            {
                br.Merge(localBr);
                // A failed service call returns false, the same as having no activable machine
                // left; br is what tells the two cases apart.
                return false;
            }

            return hasStillActionableMachines;
        }

        /// <summary>
        /// Plain storage; nothing in this class reads or sets it besides these accessors.
        /// </summary>
        public ActivationRequired ActivationRequired
        {
            get { return _activationRequired; }
            set { _activationRequired = value; }
        }

        public ILicenceInputProvider LicenceInputProvider
        {
            get
            {
                return _licenceInputProvider;
            }
        }

        /// <summary>
        /// Set by the caller; it starts at DoNotLock and is read by SaveLicence to decide the
        /// terms-of-use flag.
        /// </summary>
        public ProtectionStep CurrentStep
        {
            get { return _currentStep; }
            set { _currentStep = value; }
        }

        #endregion // ICheckLicenceValidityData

        #endregion // Public implementation
    }
}
