using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Progiciel.Domain
{
    /// <summary>
    /// Service de l'initialisation de l'application : instances SQL Server du serveur.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IApplicationInitializationService : IServiceBase
    {
        /// <summary>
        /// Noms des instances SQL Server locales au serveur.
        /// </summary>
        [OperationContract]
        IEnumerable<string> GetSqlServerInstances(out BusinessResult br);

        /// <summary>
        /// Instances SQL Server locales au serveur, avec leur version.
        /// </summary>
        [OperationContract]
        BusinessResult<IEnumerable<SqlServerInstance>> GetSqlServerInstancesVersion();

        /// <summary>
        /// Instances SQL Server où un domaine peut être créé ; <paramref name="includeOlderVersions"/> garde aussi
        /// celles d'une version antérieure à la plus récente.
        /// </summary>
        [OperationContract]
        BusinessResult<IEnumerable<SqlServerInstance>> GetSqlServerInstancesVersionFiltered(bool includeOlderVersions);

        /// <summary>
        /// Instance SQL Server courante.
        /// </summary>
        [OperationContract]
        BusinessResult<SqlServerInstance> GetCurrentSqlServerInstance();
    }
}
