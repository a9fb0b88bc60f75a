using System.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Interface du service de détection, et défini le datasource pour CFGIP.
    /// </summary>
    public interface IDataSourceResolverService
    {
        /// <summary>
        /// Récupère le datasource nécessaire pour se connecter à une instance de SQL Server. 
        /// </summary>
        /// <param name="baseName">Le nom de la base de données</param>
        /// <param name="dataSource">Le retour de la procédure contenant le datasource pour se connecter à une instance
        /// de SQL Server</param>
        /// <returns>True si tout réussi</returns>
        bool FindDataSource(string baseName, out string dataSource);

        /// <summary>
        /// Recherche sur les différentes instances de SQL Server les instances qui sont en réplication.
        /// Si on en trouve une, on défini le datasource par celle-ci.
        /// </summary>
        /// <param name="baseName">Le nom de la base de données</param>
        /// <returns>True si tout réussi</returns>
        bool FindAndDefineDataSource(string baseName);

        /// <summary>
        /// Retourne True si le client est Multi-Instance SQL Server. (Si il y a plusieurs instance active)
        /// </summary>
        /// <returns>True si le client est Multi-Instance SQL Server</returns>
        bool IsMultiInstanceSQLServer();
    }
}
