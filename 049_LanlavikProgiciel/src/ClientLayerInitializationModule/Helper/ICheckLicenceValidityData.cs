using System;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
using Lanlavik.Progiciel.Startup;

namespace Lanlavik.Progiciel.ClientLayerInitializationModule.Helper
{
    /// <summary>
    /// Données de la vérification de la validité d'une licence, recueillies par la couche cliente.
    /// </summary>
    public interface ICheckLicenceValidityData : IActivationProcessCoreData
    {
        /// <summary>
        /// Recueille les données de la licence, de l'application et du poste.
        /// </summary>
        void CollectValues(Guid machineId, InstalledLicence licence, DateTime systemDate, bool isEmploye, ILicenceInputProvider licenceInputProvider, bool connectDirectly, IApplicationInfoProvider applicationInfoProvider, User authenticatedUser, out BusinessResult br);

        /// <summary>
        /// Vrai sur le poste d'un employé.
        /// </summary>
        bool IsEmployee { get; }

        /// <summary>
        /// Vrai quand l'application est hébergée (FAH).
        /// </summary>
        bool IsFah { get; }

        /// <summary>
        /// Date de dernière utilisation.
        /// </summary>
        DateTime? LastUseDate { get; }

        /// <summary>
        /// Date d'expiration de l'application.
        /// </summary>
        DateTime ApplicationExpirationDate { get; }

        /// <summary>
        /// Délai (en jours) d'avertissement avant l'échéance de la licence.
        /// </summary>
        int WarningDelayBeforeLicenceExpiration { get; }

        /// <summary>
        /// Délai (en jours) d'avertissement avant l'échéance d'une licence de démonstration.
        /// </summary>
        int WarningDelayBeforeDemoExpiration { get; }

        /// <summary>
        /// Délai (en jours) d'avertissement avant l'épuisement des volumes.
        /// </summary>
        int WarningDelayBeforeVolumesExhausted { get; }

        /// <summary>
        /// Délai (en jours) d'avertissement avant la date limite de la remontée périodique des volumes.
        /// </summary>
        int WarningDelayBeforePeriodicVolumesReportingExhausted { get; }

        /// <summary>
        /// Faux pour un client hébergé qui n'a pas payé.
        /// </summary>
        bool ClientHasPaid();

        /// <summary>
        /// Vrai si la licence est annulée.
        /// </summary>
        bool IsLicenceCanceled();

        /// <summary>
        /// Étape courante de la mise à jour de la licence.
        /// </summary>
        ProtectionStep CurrentStep { get; set; }
    }
}
