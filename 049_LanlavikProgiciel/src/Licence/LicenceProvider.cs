/*
 * Checks a product licence when the client starts. The installed licence comes from the
 * installed-licence service through GetLicenceStream, and client values are then collected. If the
 * licence asks for activation, activation runs and the licence is fetched again. Interactive users
 * are asked to accept the terms of use, and CheckLicenceValidity sets the final validity. Each
 * violation still in br.Violations at that point is shown through the ILicenceInputProvider and
 * then removed from br, and the licence is returned only when it is Valid or Warning. The class
 * also reads purchased licences from a file or through PurchasedLicenceProvider, installs a
 * purchased licence through the service and closes sessions.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;
using System.Collections.Generic;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Security;
using Lanlavik;
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Configuration;
using Lanlavik.IO;
using Lanlavik.Progiciel.Data.Licence.CheckVolumes;
using Lanlavik.Progiciel.Data.Licence.CheckValidity;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
using Lanlavik.Progiciel.Licence.CheckValidity;
using Lanlavik.Progiciel.Licence.InternalProtection;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Startup;

namespace Lanlavik.Progiciel.Licence
{
    /// <summary>
    /// Description of the product's licence provider.
    /// </summary>
    public class LicenceProvider : ILicenceProvider
    {
        /// <summary>
        /// Provider description.
        /// </summary>
        public static ObjectDescription<LicenceProvider> Description = new ObjectDescription<LicenceProvider>(ObjectScope.Application);

        /// <summary>
        /// Checks the licence, open a session if needed, and ask for activation (if needed and not already made).
        /// </summary>
        public InstalledLicence CheckLicence(string clientId, int domainId, string applicationName, ILicenceInputProvider inputProvider, IApplicationInfoProvider applicationInfoProvider, User authenticatedUser, out BusinessResult br)
        {
            // Gives the out parameter a value, but the employee-machine check below replaces it
            // straight away with its own BusinessResult.
            br = new BusinessResult();

            if (inputProvider == null) throw new ArgumentNullException("inputProvider");

            Guid employeeId; // Id of the user if it is an Employee client
            // The interactive flag is passed to the employee-machine check, which also yields the
            // employee Id that CollectValues uses later; its BusinessResult becomes br and is
            // passed by ref to GetLicence.
            bool isEmployeeClient = InternalLicenceProvider.IsEmployeeMachine(inputProvider.IsInteractiveSession(), out employeeId, out br);

            // Stored on ClientContext.Current, so the result is kept as state beyond this method.
            ClientContext.Current.IsEmploye = isEmployeeClient;

            // When the DebugInternalProtection command-line flag is set (it defaults to false),
            // the employee-check violations are joined one per line and traced at Error level;
            // nothing else changes.
            if(CommandLineHelper.GetBooleanFlag("DebugInternalProtection", false) && br != null && br.HasViolations())
            {
                StringBuilder sb = new StringBuilder();
                foreach (BusinessViolation bv in br.AllViolations())
                {
                    sb.AppendLine(bv.Message);
                }
                Diagnostics.Trace.Write(sb.ToString(), Diagnostics.TraceLevel.Error);
            }

            // get the licence from the service
            byte[] usedVolumes = null;
            // GetLicenceStream is passed as the delegate that makes the service call; usedVolumes
            // and br come back by ref, and usedVolumes carries the service's used-volume bytes
            // that are attached to the licence below.
            InstalledLicence licence = InstalledLicenceProvider.GetLicence(
                clientId,
                domainId,
                applicationName,
                GetLicenceStream,
                ref usedVolumes,
                ref br);

            CheckLicenceValidityData checkLicenceData;
            BusinessResult activationBr = null;

            // Only a successful result that has a licence continues; every other case goes to the
            // else branch, which throws CriticalProtectionException.
            if (br != null && br.IsSuccess && licence != null)
            {
                licence.UsedVolumesData = usedVolumes;

                checkLicenceData = new CheckLicenceValidityData();
                // MustConnectDirectly tells the collected data whether the client reaches the
                // licence source directly; if collection fails, the first violation's message is
                // appended to a localized text and thrown.
                checkLicenceData.CollectValues(employeeId, licence, InstalledLicenceProvider.SystemDate, isEmployeeClient, inputProvider, MustConnectDirectly(), applicationInfoProvider, authenticatedUser, out br);

                if (br != null && !br.IsSuccess)
                {
                    string violationsMessages = br.Violations[0].Message;
                    throw new CriticalProtectionException(string.Format(CultureInfo.InvariantCulture, "{0} ({1})", FrameworkResources.Instance.GetString("Licence.Licence.CollectValuesError"), violationsMessages));
                }

                // Activation runs only when the licence flags it. The licence is then fetched
                // again so that validity is computed on the state after activation, and
                // usedVolumes is attached again because licence now refers to the newly fetched
                // value.
                if (licence.ActivationRequired)
                {
                    CheckActivation(checkLicenceData);
                    
                    licence = InstalledLicenceProvider.GetLicence(
                        clientId,
                        domainId,
                        applicationName,
                        GetLicenceStream,
                        ref usedVolumes,
                        ref br);
                    
                    if (br != null && !br.IsSuccess)
                    {
                        string violationsMessages = br.Violations[0].Message;
                        throw new CriticalProtectionException(string.Format(CultureInfo.InvariantCulture, "{0} ({1})", FrameworkResources.Instance.GetString("Licence.Licence.GetLicenceError"), violationsMessages));
                    }

                    licence.UsedVolumesData = usedVolumes;
                }

                // now we ask for users acceptation of terms of use
                if (inputProvider.IsInteractiveSession())
                {
                    // if it is defined, use the parameter
                    bool disableLicenceConditionsDialog = CommandLineParameters.Default.DomainInitialization.DisableLicenceConditionsDialog.HasValue && CommandLineParameters.Default.DomainInitialization.DisableLicenceConditionsDialog.Value;

                    // The dialog is shown only in interactive sessions, when the terms are not yet
                    // accepted and DisableLicenceConditionsDialog is not set to true; an unset
                    // parameter counts as not disabled.
                    if (!licence.AcceptedTermsOfUse && !disableLicenceConditionsDialog)
                    {
                        // The dialog receives the licence Id parsed to an int and encoded by
                        // LicenceId.Encode, the same form that LicencesHelper.Encode produces.
                        licence.AcceptedTermsOfUse = inputProvider.AcceptTermsOfUse(LicenceId.Encode(Convert.ToInt32(licence.LicenceId, CultureInfo.InvariantCulture)));

                        if (licence.AcceptedTermsOfUse)
                        {
                            // Acceptance is saved by sending the licence's current fields back
                            // through UpdateLicence, with the two dates encoded as Guids by
                            // DateEncoding; a failed update is merged into br, but the check goes
                            // on.
                            UpdateLicenceParameters parameters = new UpdateLicenceParameters();
                            parameters.DomainId = licence.Domain.Id;
                            parameters.ClientId = licence.ClientId;
                            parameters.ApplicationName = licence.ApplicationName;
                            parameters.LastActivation = licence.LastActivation;
                            parameters.LockingDate = DateEncoding.EncodeDateToGuid(licence.LockingDate);
                            parameters.LockingReason = licence.LockingReason;
                            parameters.ActivationExpirationDate = DateEncoding.EncodeDateToGuid(licence.ActivationExpirationDate);
                            parameters.PeriodicVolumesReportingExpirationDate = licence.PeriodicVolumesReportingExpirationDate;
                            parameters.AcceptedTermsOfUse = licence.AcceptedTermsOfUse;

                            UpdateLicenceResponse response = ServiceProviderHelper<IInstalledLicenceService>.Instance.UpdateLicence(parameters);

                            if(!response.Br.IsSuccess)
                            {
                                if (br == null)
                                {
                                    throw new ArgumentNullException("br");
                                }

                                br.Merge(response.Br);
                            }
                        }
                        else
                        {
                            // if at the end user refused terms of use, then don't launch the software at all
                            licence.Validity = LicenceValidity.FatalError;

                            if (br == null)
                            {
                                throw new ArgumentNullException("br");
                            }

                            // A refusal sets FatalError, records RefusedTermsOfUse and returns
                            // null before validity is computed, so the software is not launched.
                            br.AddError(FrameworkBusinessErrorKinds.ProtectionRef.RefusedTermsOfUse, ResourceTypes.Framework, "Licence.Licence.RefusedTermsOfUse");

                            return null;
                        }
                    }
                }

                // now filling data in licence
                checkLicenceData.InstalledLicence = licence;

                // and we compute licence validity
                licence.Validity = CheckLicenceValidity.CheckValidity(checkLicenceData, ref activationBr);
                // Violations from the validity check are collected separately in activationBr and
                // merged into br here, so the loop below handles them together with the rest.
                if (br != null && activationBr != null)
                {
                    br.Merge(activationBr);
                }

                // translate resource keys to the client language
                if (br != null && br.Violations.Any())
                {
                    // Violations are collected in removed and taken out of br after the loop,
                    // because removing them inside the foreach would alter the collection being
                    // enumerated; every branch adds its violation, so br.Violations ends empty.
                    RuleViolationCollection removed = new RuleViolationCollection();

                    foreach (BusinessViolation bv in br.Violations)
                    {
                        // Error-level violations are labelled with the UnauthorizedAccess text,
                        // and all other levels with LimitedAccess.
                        string accessKind = (bv.Level == BusinessViolationLevel.Error) ? FrameworkResources.Instance.GetString("Licence.Licence.UnauthorizedAccess") : FrameworkResources.Instance.GetString("Licence.Licence.LimitedAccess");

                        if (bv is CheckLicenceValidity.VolumeViolation)
                        {
                            CheckLicenceValidity.VolumeViolation vv = bv as CheckLicenceValidity.VolumeViolation;
                            // Volume warnings are shown only when UserCanHandleLicenceWarnings is
                            // true but are removed either way; volume errors are always shown,
                            // together with the exhausted volumes.
                            if (vv.Level == BusinessViolationLevel.Warning)
                            {
                                if (checkLicenceData.UserCanHandleLicenceWarnings)
                                {
                                    CallInputProviderFailureWithVolumes(inputProvider, licence, accessKind, vv);
                                }

                                removed.Add(vv);
                            }
                            else
                            {
                                CallInputProviderFailureWithVolumes(inputProvider, licence, accessKind, vv);
                                removed.Add(vv);
                            }
                        }
                        else
                        {
                            // Other violations are always shown; an error also notifies the
                            // application info provider when the licence is secondary.
                            if (bv.Level == BusinessViolationLevel.Warning)
                            {
                                inputProvider.Failure(bv.Message, accessKind);
                                removed.Add(bv);
                            }
                            else
                            {
                                inputProvider.Failure(bv.Message, accessKind);
                                removed.Add(bv);

                                NotifyLockedSecondaryLicence(applicationInfoProvider, licence);
                            }
                        }

                    }

                    foreach (BusinessViolation bv in removed)
                    {
                        br.Violations.Remove(bv);
                    }
                }

                // A Warning validity still returns the licence; every other validity returns null.
                if (licence.Validity == LicenceValidity.Valid || licence.Validity == LicenceValidity.Warning)
                    return licence;
                else
                    return null;
            }
            else
            {
                // With br null the message part stays empty; otherwise the first violation's
                // message is appended in parentheses.
                string violationsMessages = string.Empty;
                if (br != null)
                {
                    violationsMessages = br.Violations[0].Message;
                }
                throw new CriticalProtectionException(string.Format(CultureInfo.InvariantCulture, "{0} ({1})", FrameworkResources.Instance.GetString("Licence.Licence.GetLicenceError"), violationsMessages));
            }
        }

        /// <summary>
        /// Sets the licence under check as ClientContext.Current.InstalledLicence only while
        /// Failure shows the exhausted volumes; the finally block restores the previous value even
        /// if Failure throws.
        /// </summary>
        private static void CallInputProviderFailureWithVolumes(ILicenceInputProvider inputProvider, InstalledLicence licence, string accessKind, CheckLicenceValidity.VolumeViolation volumeViolation)
        {
            InstalledLicence previousLicence = ClientContext.Current.InstalledLicence;
            try
            {
                ClientContext.Current.InstalledLicence = licence;
                inputProvider.Failure(volumeViolation.Message, accessKind, volumeViolation.ExhaustedUsedVolumes);
            }
            finally
            {
                ClientContext.Current.InstalledLicence = previousLicence;
            }
        }

        /// <summary>
        /// Only secondary licences are reported to the application info provider; any other licence
        /// is ignored.
        /// </summary>
        private static void NotifyLockedSecondaryLicence(IApplicationInfoProvider applicationInfoProvider, InstalledLicence licence)
        {
            if(licence.IsSecondaryLicence)
            {
                applicationInfoProvider.NotifyLockedSecondaryLicence(licence);
            }
        }

        /// <summary>
        /// Matches the delegate that GetLicence expects. Every out value is copied from the
        /// response before the response is checked; a response with violations or with no stream
        /// returns null, otherwise the stream is returned, and in both cases br is the service's
        /// result.
        /// </summary>
        private static Stream GetLicenceStream(string clientId2, int domainId2, string applicationName2, out string dateOfLastUse, out DateTime systemDate, out bool updated, out byte[] usedVolumes, out BusinessResult br)
        {
            GetLicenceResponse response;
            GetLicenceParameters parameters = new GetLicenceParameters();
            parameters.ClientId = clientId2;
            parameters.DomainId = domainId2;
            parameters.ApplicationName = applicationName2;

            response = ServiceProviderHelper<IInstalledLicenceService>.Instance.GetLicence(parameters);

            dateOfLastUse = response.DateOfLastUse;
            systemDate = response.SystemDate;
            updated = response.Updated;
            usedVolumes = response.UsedVolumes;

            if (response.Br.HasViolations() || response.Stream == null)
            {
                br = response.Br;
                return null;
            }

            br = response.Br;
            return response.Stream;
        }

        /// <summary>
        /// Works out again whether activation is needed, from the collected data and the
        /// application version, and stores the answer back on the data; ActivationProcessCore runs
        /// only for ActivatedWithOnlyRestrictedMode or ActivatedWithFullMode, and any other value
        /// skips it.
        /// </summary>
        private void CheckActivation(IActivationProcessCoreData checkLicenceAndActivationData)
        {
            CheckActivationRequired cavr = new CheckActivationRequired(checkLicenceAndActivationData, checkLicenceAndActivationData.ApplicationVersion);
            ActivationRequired activationRequired = cavr.IsActivationRequired();
            checkLicenceAndActivationData.ActivationRequired = activationRequired;

            // if activation is required do it else don't
            if (activationRequired == ActivationRequired.ActivatedWithOnlyRestrictedMode || activationRequired == ActivationRequired.ActivatedWithFullMode)
            {
                ActivationProcessCore bp = new ActivationProcessCore(checkLicenceAndActivationData);
                bp.ActivateLicence();
            }
        }

        /// <summary>
        /// Get the PurchasedLicence.
        /// </summary>
        public PurchasedLicence GetPurchasedLicenceFromFile(string licenceFilePath, out BusinessResult br)
        {
            // The file is opened read-only and disposed when reading ends. A
            // LicenceFormatException is traced and turned into a LicenceReadError warning with a
            // null return, while other errors, such as a missing file, propagate.
            br = new BusinessResult();
            using (Stream purchasedLicenceStream = new FileStream(licenceFilePath, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    return LicenceDataContainer.GetPurchasedLicenceFromStream(purchasedLicenceStream);
                }
                catch(LicenceFormatException e)
                {
                    Diagnostics.Trace.Write(e);
                    br.AddWarning(FrameworkBusinessErrorKinds.ProtectionRef.LicenceReadError, ResourceTypes.Framework, "Licence.Licence.InvalidLicenceFormat");
                    return null;
                }
            }
        }

        public PurchasedLicence GetPurchasedLicenceFromIsalicence(string licenceId, out BusinessResult br)
        {
            // The setting is read first so that PurchasedLicenceProvider can choose between the
            // direct fetch and the service-layer fetch, both passed as delegates, and can add to
            // br by ref; only format errors are caught and turned into a warning.
            bool connectDirectly = MustConnectDirectly();
            
            br = new BusinessResult();
            try
            {
                Stream purchasedLicenceStream = PurchasedLicenceProvider.GetPurchasedLicence(licenceId, connectDirectly, PurchasedLicenceServiceHelper.GetExternalPurchasedLicenceDirectly,
                    PurchasedLicenceServiceHelper.GetExternalPurchasedLicenceThroughServiceLayer, ref br);
                return LicenceDataContainer.GetPurchasedLicenceFromStream(purchasedLicenceStream);
           }
            catch(LicenceFormatException e)
            {
                Diagnostics.Trace.Write(e);
                br.AddWarning(FrameworkBusinessErrorKinds.ProtectionRef.LicenceReadError, ResourceTypes.Framework, "Licence.Licence.FormatLicenceException");
                return null;
            }
        }

        /// <summary>
        /// True only when UseBellatroLicenceDirectlyFromClient is set and true; an unset value
        /// counts as false.
        /// </summary>
        public static bool MustConnectDirectly()
        {
            if (SetupParameters.Default.Client.UseBellatroLicenceDirectlyFromClient.GetValueOrDefault())
            {
                return true;
            }

            return false;
        }

        public void InstallLicence(PurchasedLicence purchasedLicence, out BusinessResult br)
        {
            // The purchased licence's binary is rewound and copied into a new MemoryStream, which
            // is rewound in turn so that the service reads it from the start.
            InstallLicenceParameters isParameters = new InstallLicenceParameters();
            isParameters.InStream = new MemoryStream();
            purchasedLicence.BinaryLicence.Seek(0, SeekOrigin.Begin);
            StreamHelper.CopyStream(purchasedLicence.BinaryLicence, isParameters.InStream);
            isParameters.InStream.Seek(0, SeekOrigin.Begin);

            InstallLicenceResponse response = ServiceProviderHelper<IInstalledLicenceService>.Instance.InstallLicence(isParameters);
            // The service's BusinessResult is handed back as it is, with no check here.
            br = response.Br;
        }

        public void CloseSession(string clientId, int domainId, string applicationName, out BusinessResult br)
        {
            // The call goes straight to the service, which fills br.
            ServiceProviderHelper<IInstalledLicenceService>.Instance.CloseSession(clientId, domainId, applicationName, out br);
        }
    }
}
