using System.Collections.Generic;

using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Collecte les données nécessaires à l'authentification
    /// </summary>
    public interface IAuthenticationInputProvider
    {
        /// <summary>
        /// Collecte les informations d'authentification en mode visuel ou en mode textuel
        /// </summary>
        /// <param name="currentApplicationDomainsList">Liste des établissements fonctionnels ouverts</param>
        /// <param name="defaultAuthenticationInfo">Informations d'authentification par défaut</param>
        /// <param name="clientId">Poste depuis lequel l'authentification est effectuée</param>
        /// <param name="isApplicationDomainInitialized">Vrai si la base existe, faux si on doit initialiser la base</param>
        /// <param name="domainDataSetLabel">Jeu de données de l'établissement sélectionné</param>
        /// <param name="forcingMode">Force l'initialisation avec sauvegarde ou restauration</param>
        /// <param name="authenticationBr">Résultat de l'authentification</param>
        /// <returns>L'utilisateur authentifié</returns>
        User Authenticate(IEnumerable<DomainContextInformation> currentApplicationDomainsList, ClientAuthenticationInfo defaultAuthenticationInfo, out string clientId, out bool isApplicationDomainInitialized, ref string domainDataSetLabel, out ForcingMode forcingMode, out BusinessResult authenticationBr);

        /// <summary>
        /// Collecte les informations d'authentification en mode visuel ou en mode textuel
        /// </summary>
        BusinessResult<StartupAuthenticationResult> Authenticate(IEnumerable<DomainContextInformation> currentApplicationDomainsList, ClientAuthenticationInfo defaultAuthenticationInfo, ref string domainDataSetLabel);

        /// <summary>
        /// Permet à la classe implémentant AuthentificationInputProvider d'informer l'utilisateur du message passé en paramètre
        /// Cette méthode n'est appelée que dans certains cas d'authentification bien spécifiques (pour le moment HubMDDS : lorsque le backup-restore a marché mais que la conversion a mal fonctionnée)
        /// </summary>
        /// <param name="errorMessage">Le message à afficher à l'utilisateur</param>
        void OnWarning(string errorMessage);

        /// <summary>
        /// Permet à la classe implémentant AuthentificationInputProvider d'effectuer une action lorsque l'utilisateur échoue son authentification
        /// Cette méthode n'est appelée que dans certains cas d'authentification bien spécifiques (pour le moment HubMDDS : lorsque la conversion est en erreur)
        /// </summary>
        void OnAuthenticationFail();
    }
}
