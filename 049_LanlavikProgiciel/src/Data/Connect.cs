using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Progiciel.Data
{
    /// <summary>
    /// Connexion à la base de données du domaine du contexte courant, sur l'instance SQL Server de l'application.
    /// </summary>
    public class Connect : ConnectBase
    {
        /// <summary>
        /// Crée la connexion (fermée) à la base du contexte courant.
        /// </summary>
        public Connect()
        {
            DataSource = DefaultDataSource;
            BaseName = ServiceContext.Current.DataBaseName;
            ConnectionType = ConnectionType.PlateForme;
        }

        /// <summary>
        /// Crée et ouvre une connexion à la base du contexte courant.
        /// </summary>
        public static Connect OpenNew()
        {
            Connect connect = new Connect();
            connect.Open();
            return connect;
        }
    }
}
