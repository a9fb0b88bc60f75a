using Lanlavik.ServiceModel.Security;

namespace Lanlavik.Progiciel.Authentication
{
    /// <summary>
    /// Fourni des méthodes pour gérer les jetons de sécurité des clients.
    /// </summary>
    public interface IClientTokensContext
    {
        /// <summary>
        /// Lit le jeton d'accès associé au client.
        /// </summary>
        /// <param name="tenant">Client cible. Si égal à défaut, prend le client associé au contexte courant.</param>
        /// <returns>Jeton trouvé.</returns>
        /// <remarks>Peut retourner null si aucun jeton trouvé.</remarks>
        string ReadAccessToken(TenantScheme tenant = default);

        /// <summary>
        /// Lit les jetons associés au client.
        /// </summary>
        /// <param name="tenant">Client cible. Si égal à défaut, prend le client associé au contexte courant.</param>
        /// <returns>Jetons trouvés.</returns>
        /// <remarks>Peut retourner null si aucun jeton trouvé.</remarks>
        Tokens ReadTokens(TenantScheme tenant = default);

        /// <summary>
        /// Supprime les jetons associés au client.
        /// </summary>
        /// <param name="tenant">Client cible. Si égal à défaut, prend le client associé au contexte courant.</param>
        void ClearTokens(TenantScheme tenant = default);

        /// <summary>
        /// Enregistre ou met à jour les jetons.
        /// </summary>
        /// <param name="accessToken">Jeton d'accès.</param>
        /// <param name="refreshToken">Jeton de rafraichissement.</param>
        /// <param name="tenant">Client cible. Si égal à défaut, prend le client associé au contexte courant.</param>
        void SaveTokens(string accessToken, string refreshToken = "", TenantScheme tenant = default);

        /// <summary>
        /// Vérifie si des jetons sont associés au client.
        /// </summary>
        /// <param name="tenant">Client cible. Si égal à défaut, prend le client associé au contexte courant.</param>
        bool HasToken(TenantScheme tenant = default);

        /// <summary>
        /// Associe un tenant à un autre. Met à jour les tokens au cas ou un des deux tenant est déjà existant.
        /// </summary>
        /// <param name="associatedTenant">Tenant a associé au principal.</param>
        /// <param name="mainTenant">Tenant principal.</param>
        void DeclareCorrelation(TenantScheme associatedTenant, TenantScheme mainTenant);
    }
}
