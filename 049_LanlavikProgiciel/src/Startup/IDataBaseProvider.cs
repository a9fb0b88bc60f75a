using Lanlavik.Data;
using Lanlavik.Progiciel.Domain;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Exécute les opérations de création et conversion d'une base de données
    /// </summary>
    public interface IDataBaseProvider
    {
        /// <summary>
        /// Créer une base de données
        /// </summary>
        /// <returns>L'état de la création</returns>
        DomainInitializationResponse CreateDomain(string dataSource, ApplicationDescription applicationInfo, Data.Domain.DomainInitializationInfo initializationInfo, out BusinessResult br);

        /// <summary>
        /// Convertir une base de données
        /// </summary>
        /// <returns>L'état de la conversion</returns>
        DomainInitializationResponse ConvertToDomain(string dataSource, ApplicationDescription applicationInfo, Data.Domain.DomainInitializationInfo initializationInfo, out BusinessResult br);

        /// <summary>
        /// Nom logique de la base de données
        /// </summary>
        string LogicalDataBaseName { get; set; }

    }

}
