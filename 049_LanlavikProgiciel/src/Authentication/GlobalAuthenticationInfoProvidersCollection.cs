using System.Collections.Generic;

namespace Lanlavik.Progiciel.Authentication
{
    /// <summary>
    /// Fournisseurs d'informations d'authentification inscrits pour tout le processus.
    /// </summary>
    public sealed class GlobalAuthenticationInfoProvidersCollection
    {
        private static readonly GlobalAuthenticationInfoProvidersCollection _instance = new GlobalAuthenticationInfoProvidersCollection();

        private readonly List<AuthenticationInfoProvider> _providers = new List<AuthenticationInfoProvider>();

        private GlobalAuthenticationInfoProvidersCollection()
        {
        }

        public static GlobalAuthenticationInfoProvidersCollection Instance => _instance;

        /// <summary>
        /// Inscrit un fournisseur ; un fournisseur déjà inscrit ne l'est pas deux fois.
        /// </summary>
        public void RegisterAuthenticationInfoProvider(AuthenticationInfoProvider provider)
        {
            lock (_providers)
            {
                if (!_providers.Contains(provider))
                {
                    _providers.Add(provider);
                }
            }
        }
    }
}
