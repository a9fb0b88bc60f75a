using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Instant d'une licence disponible dans un autre composant (par exemple APPINSTALL)
    /// </summary>
    public interface ILicenceProvider
    {
        /// <summary>
        /// Check if a validate licence with right parameters is available, return the valid licence.
        /// </summary>
        /// <param name="clientId">Identification unique du poste auprès de l'application</param>
        /// <param name="domainId">Identification unique du domaine fonctionnel auprès de l'application</param>
        /// <param name="applicationName">Nom de l'application pour laquelle l'autorisation est requise</param>
        /// <param name="inputProvider">La méthode d'entrée de la licence</param>
        /// <param name="authenticatedUser">L'utilisateur à qui appartient le contexte de travail en cours</param>
        /// <returns>La licence installée sur le poste</returns>
        InstalledLicence CheckLicence(string clientId, int domainId, string applicationName, ILicenceInputProvider inputProvider, IApplicationInfoProvider applicationInfoProvider, User authenticatedUser, out BusinessResult br);

        /// <summary>
        /// Get a purchased licence from a licence file
        /// </summary>
        /// <param name="licenceFilePath">The path to the licence file</param>
        /// <returns>The purchased licence</returns>
        PurchasedLicence GetPurchasedLicenceFromFile(string licenceFilePath, out BusinessResult br);

        /// <summary>
        /// Get a purchased licence from Isalicence with the licence identification
        /// </summary>
        /// <param name="licenceId">The licence identification</param>
        /// <returns>The purchased licence</returns>
        PurchasedLicence GetPurchasedLicenceFromIsalicence(string licenceId, out BusinessResult br);

        /// <summary>
        /// Install a purchased licence
        /// </summary>
        /// <param name="purchasedLicence">The purchased licence</param>
        void InstallLicence(PurchasedLicence purchasedLicence, out BusinessResult br);

        /// <summary>
        /// Fermer la session du poste pour l'application
        /// </summary>
        /// <param name="clientId">Identification unique du poste auprès de l'application</param>
        /// <param name="domainId">Identification unique du domaine fonctionnel auprès de l'application</param>
        /// <param name="applicationName">Nom de l'application pour laquelle l'autorisation est requise</param>
        void CloseSession(string clientId, int domainId, string applicationName, out BusinessResult br);
    }
}
