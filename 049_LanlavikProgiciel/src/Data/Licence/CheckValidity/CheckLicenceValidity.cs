using System;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.ClientLayerInitializationModule.Helper;
using Lanlavik.Progiciel.Data.Licence.CheckVolumes;

namespace Lanlavik.Progiciel.Data.Licence.CheckValidity
{
    /// <summary>
    /// Calcul de la validité d'une licence installée à partir des données recueillies par le client.
    /// </summary>
    public static class CheckLicenceValidity
    {
        /// <summary>
        /// Violation due aux volumes épuisés de la licence.
        /// </summary>
        public class VolumeViolation : BusinessViolation
        {
            public VolumeViolation(int errorKind, string idResource, BusinessViolationLevel level, UsedVolumeCollection exhaustedUsedVolumes, params object[] arguments)
                : base(errorKind, idResource, null, null, level, ResourceTypes.Framework, arguments)
            {
                ExhaustedUsedVolumes = exhaustedUsedVolumes;
            }

            /// <summary>
            /// Volumes épuisés.
            /// </summary>
            public UsedVolumeCollection ExhaustedUsedVolumes { get; private set; }
        }

        /// <summary>
        /// Validité de la licence : <see cref="LicenceValidity.NotExpected"/> sans licence ;
        /// <see cref="LicenceValidity.FatalError"/> pour une licence annulée, verrouillée, échue, une application
        /// échue, un client hébergé qui n'a pas payé ou une activation qui ne laisse plus que le mode restreint ;
        /// <see cref="LicenceValidity.Warning"/> à l'approche d'une échéance ou d'une date limite d'activation ;
        /// <see cref="LicenceValidity.Valid"/> sinon. Les violations vont dans <paramref name="br"/>.
        /// </summary>
        public static LicenceValidity CheckValidity(ICheckLicenceValidityData data, ref BusinessResult br)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (br == null)
            {
                br = new BusinessResult();
            }

            InstalledLicence licence = data.InstalledLicence;
            if (licence == null)
            {
                return LicenceValidity.NotExpected;
            }

            DateTime today = data.SystemDate.Date;
            int licenceError = FrameworkBusinessErrorKinds.ProtectionRef.LicenceRefused;

            if (data.IsLicenceCanceled())
            {
                br.Violations.Add(licenceError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Licence.Licence.CanceledLicence");
            }

            if (data.IsFah && !licence.IsInternalLicence && !data.ClientHasPaid())
            {
                br.Violations.Add(licenceError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Licence.Licence.ClientHasNotPaid");
            }

            if (licence.LockingDate.HasValue && today > licence.LockingDate.Value.Date)
            {
                br.Violations.Add(licenceError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Licence.Licence.LockedLicence", licence.LockingReason);
            }

            if (today > data.ApplicationExpirationDate.Date)
            {
                br.Violations.Add(licenceError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Licence.Licence.ApplicationExpired");
            }

            if (licence.ExpirationDate.HasValue)
            {
                int warningDelay = licence.IsDemo ? data.WarningDelayBeforeDemoExpiration : data.WarningDelayBeforeLicenceExpiration;
                if (today > licence.ExpirationDate.Value.Date)
                {
                    br.Violations.Add(licenceError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Licence.Licence.ExpiredLicence");
                }
                else if (today.AddDays(warningDelay) >= licence.ExpirationDate.Value.Date)
                {
                    br.Violations.Add(licenceError, BusinessViolationLevel.Warning, ResourceTypes.Framework, "Licence.Licence.LicenceExpiresSoon", licence.ExpirationDate.Value);
                }
            }

            if (data.ActivationRequired == ActivationProcess.ActivationRequired.ActivatedWithOnlyRestrictedMode)
            {
                br.Violations.Add(licenceError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Licence.Licence.ActivationRequired");
            }
            else if (data.ActivationRequired == ActivationProcess.ActivationRequired.ActivatedWithFullMode)
            {
                br.Violations.Add(licenceError, BusinessViolationLevel.Warning, ResourceTypes.Framework, "Licence.Licence.ActivationSoonRequired", licence.ActivationExpirationDate);
            }

            if (br.HasViolations(BusinessViolationLevel.Error))
            {
                return LicenceValidity.FatalError;
            }

            return br.HasViolations(BusinessViolationLevel.Warning) ? LicenceValidity.Warning : LicenceValidity.Valid;
        }
    }
}
