using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Domain;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Fournisseur de base de données du démarrage : le domaine de la licence est créé, avec son administrateur,
    /// par le service d'authentification, sur l'instance SQL Server choisie.
    /// </summary>
    public class DataBaseProvider : IDataBaseProvider
    {
        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static readonly ObjectDescription<DataBaseProvider> Description = new ObjectDescription<DataBaseProvider>(ObjectScope.Application);

        /// <summary>
        /// Nom logique de la base de données.
        /// </summary>
        public string LogicalDataBaseName { get; set; }

        /// <summary>
        /// Crée le domaine de la licence et son administrateur ; le domaine créé n'est renseigné qu'en cas de succès.
        /// </summary>
        public DomainInitializationResponse CreateDomain(string dataSource, ApplicationDescription applicationInfo, DomainInitializationInfo initializationInfo, out BusinessResult br)
        {
            DomainDescription domain = initializationInfo.LicenceInfo.Licence.Domain;
            ServiceProviderHelper<IAuthenticationService>.Instance.CreateDomain(domain, initializationInfo.DomainAdmin, out br);

            DomainInitializationResponse response = new DomainInitializationResponse();
            if (br.IsSuccess)
            {
                response.CreatedDomain = new DomainLocation
                {
                    Id = domain.Id,
                    Name = domain.Name,
                    ProviderClientId = domain.ProviderClientId,
                    DataSource = dataSource,
                    DataSetLabel = initializationInfo.DataBaseInitializationInfo == null ? null : initializationInfo.DataBaseInitializationInfo.DataSetLabel
                };
            }

            return response;
        }

        /// <summary>
        /// Convertit la base en domaine : le domaine de la licence est créé sur cette base comme à la création.
        /// </summary>
        public DomainInitializationResponse ConvertToDomain(string dataSource, ApplicationDescription applicationInfo, DomainInitializationInfo initializationInfo, out BusinessResult br)
        {
            return CreateDomain(dataSource, applicationInfo, initializationInfo, out br);
        }
    }
}
