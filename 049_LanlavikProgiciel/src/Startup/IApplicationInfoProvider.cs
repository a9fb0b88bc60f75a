using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Deployment;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Classe contenant les informations relatives à l'application cliente en cours
    /// </summary>
    public interface IApplicationInfoProvider : IApplicationInfoProviderBase
    {
        /// <summary>
        /// Mode de sélection des licences
        /// </summary>
        LicenceSelectionMode LicenceSelectionMode { get; }

        /// <summary>
        /// Mettre à jour le contexte de travail avec les informations de l'utilisateur et l'établissement sélectionnés
        /// </summary>
        /// <param name="authenticatedUser">L'utilisateur à qui appartient le contexte de travail en cours</param>
        /// <param name="currentLicence">La licence active pour le contexte de travail en cours</param>
        void SetCurrentInfoInContext(User authenticatedUser, InstalledLicence currentLicence);

        /// <summary>
        /// Mettre à jour le contexte de travail avec les informations de l'établissement fonctionnel sélectionné
        /// </summary>
        /// <param name="domainId">Le domaine fonctionnel du contexte de travail en cours</param>
        /// <param name="dataSetLabel">Le jeu de données du contexte de travail en cours</param>
        void SetCurrentDomainInContext(int domainId, string dataSetLabel);

        /// <summary>
        /// Utilisateur authentifié auprès de l'application cliente en cours
        /// </summary>
        User GetCurrentUserFromContext();

        /// <summary>
        /// Méthode utilisée pour distinguer les postes IdentDeploy
        /// </summary>
        Deployment.IdentificationKind IdentificationKind { get; set; }

        /// <summary>
        /// Initialise la classe static Progiciel.Attachment.ApplicationInfo.
        /// Les infos sont demandées à cette classe partout dans l'applicatif côté serveur.
        /// </summary>
        void SendParametersToNative();

        /// <summary>
        /// Runs before the domain is initialized, given the previous instance names and the new
        /// one, so that work tied to the change of instance can happen first; a failing result is
        /// returned as a BusinessResult.
        /// </summary>
        BusinessResult BeforeDomainInitialization(ApplicationDescription applicationInfo, string[] oldInstances, string newInstance);

        /// <summary>
        /// Permet de notifier le poste actif que le licenceId est invalide 
        /// </summary>
        void NotifyInvalidLicence();
    }
}
