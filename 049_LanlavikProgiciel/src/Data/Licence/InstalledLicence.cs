using System;
using Lanlavik.Progiciel.Data.Licence.CheckValidity;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Licence installée pour un client, un domaine et une application, avec son état d'activation,
    /// de verrouillage et de validité.
    /// </summary>
    public class InstalledLicence : InstalledLicenceBase
    {
        /// <summary>
        /// Identifiant (numérique) de la licence.
        /// </summary>
        public string LicenceId { get; internal set; }

        /// <summary>
        /// Type de client de la licence.
        /// </summary>
        public ClientKind ClientKind { get; internal set; }

        /// <summary>
        /// Vrai pour une licence de démonstration.
        /// </summary>
        public bool IsDemo { get; internal set; }

        /// <summary>
        /// Vrai pour une licence interne (postes des employés).
        /// </summary>
        public bool IsInternalLicence { get; internal set; }

        /// <summary>
        /// Vrai si la licence doit être activée sur le poste.
        /// </summary>
        public bool ActivationRequired { get; internal set; }

        /// <summary>
        /// Date de la dernière activation.
        /// </summary>
        public DateTime? LastActivation { get; internal set; }

        /// <summary>
        /// Date limite de l'activation.
        /// </summary>
        public DateTime? ActivationExpirationDate { get; internal set; }

        /// <summary>
        /// Date de verrouillage de la licence.
        /// </summary>
        public DateTime? LockingDate { get; internal set; }

        /// <summary>
        /// Motif du verrouillage.
        /// </summary>
        public string LockingReason { get; internal set; }

        /// <summary>
        /// Date limite de la remontée périodique des volumes.
        /// </summary>
        public DateTime? PeriodicVolumesReportingExpirationDate { get; internal set; }

        /// <summary>
        /// Date de dernière utilisation, telle que le service la conserve.
        /// </summary>
        public DateTime? DateOfLastUse { get; internal set; }

        /// <summary>
        /// Licence du fournisseur (partenaire) dont dépend celle-ci, s'il y en a une.
        /// </summary>
        public InstalledLicenceBase ProviderLicence { get; internal set; }

        /// <summary>
        /// Vrai quand l'utilisateur a accepté les conditions d'utilisation.
        /// </summary>
        public bool AcceptedTermsOfUse { get; set; }

        /// <summary>
        /// Volumes consommés, tels que le service les transmet avec la licence.
        /// </summary>
        public byte[] UsedVolumesData { get; set; }

        /// <summary>
        /// Validité calculée de la licence.
        /// </summary>
        public LicenceValidity Validity { get; set; }
    }
}
