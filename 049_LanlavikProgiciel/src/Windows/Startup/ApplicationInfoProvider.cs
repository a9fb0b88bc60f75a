using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Startup;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Windows;

namespace Lanlavik.Progiciel.Windows.Startup
{
    /// <summary>
    /// Fournisseur des informations sur l'application cliente en cours (<see cref="Application"/>) et sur son contexte de travail.
    /// </summary>
    public class ApplicationInfoProvider : IApplicationInfoProvider
    {
        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static readonly ObjectDescription<ApplicationInfoProvider> Description
            = new ObjectDescription<ApplicationInfoProvider>(ObjectScope.Application);

        /// <summary>
        /// Description de l'application en cours (nom, radical, emplacement, versions).
        /// </summary>
        public ApplicationDescription ApplicationInfo
        {
            get { return Application.Current.ApplicationInfo; }
        }

        /// <summary>
        /// Mode de sélection des licences.
        /// </summary>
        public virtual LicenceSelectionMode LicenceSelectionMode
        {
            get { return LicenceSelectionMode.Default; }
        }

        /// <summary>
        /// Méthode utilisée pour distinguer les postes.
        /// </summary>
        public Lanlavik.Progiciel.Deployment.IdentificationKind IdentificationKind
        {
            get { return ApplicationBase.IdentificationKind; }
            set { ApplicationBase.IdentificationKind = value; }
        }

        /// <summary>
        /// Version de l'application.
        /// </summary>
        public virtual Version GetApplicationVersion()
        {
            return Application.Current.ApplicationVersion;
        }

        /// <summary>
        /// Met à jour le contexte de travail avec l'utilisateur et la licence sélectionnés.
        /// </summary>
        public virtual void SetCurrentInfoInContext(User authenticatedUser, InstalledLicence currentLicence)
        {
            ClientContext.Current.AuthenticatedUser = authenticatedUser;
            ClientContext.Current.InstalledLicence = currentLicence;
        }

        /// <summary>
        /// Met à jour le contexte de travail avec le domaine fonctionnel et le jeu de données sélectionnés.
        /// </summary>
        public virtual void SetCurrentDomainInContext(int domainId, string dataSetLabel)
        {
            ClientContext.Current.DomainId = domainId;
            ClientContext.Current.DataSetLabel = dataSetLabel;
        }

        /// <summary>
        /// Utilisateur authentifié du contexte de travail.
        /// </summary>
        public virtual User GetCurrentUserFromContext()
        {
            return ClientContext.Current.AuthenticatedUser;
        }

        /// <summary>
        /// Transmet la description de l'application à la configuration de déploiement
        /// (<see cref="ConfigDeployment.ApplicationInformations"/>), où les traitements la lisent.
        /// </summary>
        public virtual void SendParametersToNative()
        {
            ConfigDeployment.ApplicationInformations = ApplicationInfo;
        }

        /// <summary>
        /// Traitements à faire avant l'initialisation du domaine ; aucun pour l'application de base.
        /// </summary>
        public virtual BusinessResult BeforeDomainInitialization(ApplicationDescription applicationInfo, string[] oldInstances, string newInstance)
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Signale que la licence du poste est invalide.
        /// </summary>
        public virtual void NotifyInvalidLicence()
        {
            Trace.WriteLine("ApplicationInfoProvider : licence invalide pour le poste", TraceLevel.Warning);
        }

        /// <summary>
        /// Signale qu'une licence secondaire est verrouillée.
        /// </summary>
        public virtual void NotifyLockedSecondaryLicence(InstalledLicence licence)
        {
            Trace.WriteLine("ApplicationInfoProvider : licence secondaire verrouillée", TraceLevel.Warning);
        }
    }
}
