using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.EntitiesClients.Catalogue
{
    /// <summary>
    /// Service d'installation de la sauvegarde SQL des bases
    /// </summary>
    [ServiceContract]
    public interface IBackupSQLService
    {
        /// <summary>
        /// Installe la sauvegarde SQL : rend la chaîne de connexion de la base et indique si un agent SQL est disponible
        /// </summary>
        [OperationContract]
        void InstallerBackupSQL(ref string connectionString, ref bool? backupSQLAgentExist, ref BusinessResult result);
    }
}
