using System;
using System.Globalization;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel.Security;

namespace Lanlavik.Progiciel.Authentication
{
    /// <summary>
    /// Donne le locataire (application, domaine, jeu de données, utilisateur) sous lequel les jetons
    /// d'un contexte client sont rangés.
    /// </summary>
    public class AuthenticationInfoProvider
    {
        private const string ApplicationPrefix = "IS-";

        /// <summary>
        /// Locataire du contexte <paramref name="clientContext"/>. L'application est désignée par son
        /// radical : "IS-COMPTA" et "COMPTA" donnent le même locataire, et un nom vide désigne
        /// l'application du contexte.
        /// </summary>
        public TenantScheme GetTenantScheme(string applicationName, ClientContext clientContext)
        {
            string radical = applicationName;
            if (string.IsNullOrEmpty(radical))
            {
                radical = clientContext.RadicalApplication;
            }
            else if (radical.StartsWith(ApplicationPrefix, StringComparison.OrdinalIgnoreCase))
            {
                radical = radical.Substring(ApplicationPrefix.Length);
            }

            return new TenantScheme(radical, clientContext.DomainId.ToString(CultureInfo.InvariantCulture), clientContext.DataSetLabel, clientContext.UserId);
        }
    }
}
