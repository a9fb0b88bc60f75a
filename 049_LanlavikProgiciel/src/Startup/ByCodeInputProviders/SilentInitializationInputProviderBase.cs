using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Progiciel.Startup.ByCodeInputProviders
{
    /// <summary>
    /// Fournisseur d'entrées de l'initialisation d'un domaine sans saisie : la classe dérivée donne le mode de
    /// création et l'instance SQL Server ; la licence achetée est lue par le fournisseur de licence.
    /// </summary>
    public abstract class SilentInitializationInputProviderBase : DescriptableObjectContextOwnerBase
    {
        /// <summary>
        /// Mode de création du domaine.
        /// </summary>
        public abstract DomainCreationResponse GetDomainCreationMode(out BusinessResult br);

        /// <summary>
        /// Instance SQL Server du domaine, parmi celles trouvées.
        /// </summary>
        public abstract string GetCurrentSqlServerInstance(IEnumerable<SqlServerInstance> sqlServerInstanceList, out BusinessResult br);

        /// <summary>
        /// Licence achetée : lue du fichier <paramref name="licenceFilePath"/> s'il est donné, sinon demandée par
        /// son code <paramref name="licenceCode"/> ; null (avec les violations dans <paramref name="br"/>) si elle
        /// ne peut être lue.
        /// </summary>
        protected PurchasedLicence GetPurchasedLicence(string licenceCode, string licenceFilePath, out BusinessResult br)
        {
            ILicenceProvider licenceProvider = InstanceFor<ILicenceProvider>(IProvidersHelper.ProtectionProviderDescription);

            if (!string.IsNullOrEmpty(licenceFilePath))
            {
                return licenceProvider.GetPurchasedLicenceFromFile(licenceFilePath, out br);
            }

            return licenceProvider.GetPurchasedLicenceFromIsalicence(licenceCode, out br);
        }
    }
}
