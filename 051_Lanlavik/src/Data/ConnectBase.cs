using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Lanlavik.Data
{
    /// <summary>
    /// Connexion à une base de données SQL Server : elle est ouverte et fermée par ses utilisateurs, et crée les
    /// commandes qui s'y exécutent.
    /// </summary>
    public class ConnectBase : IDisposable
    {
        /// <summary>
        /// Clé du paramètre de l'application qui nomme l'instance SQL Server des connexions du contexte courant.
        /// </summary>
        public const string SqlServerInstanceSettingKey = "SqlServerInstance";

        /// <summary>
        /// Instance SQL Server prise quand le paramètre est absent : celle de ce poste.
        /// </summary>
        private const string LocalSqlServerInstance = "(local)";

        private SqlConnection _currentConnection;
        private bool _disposed;

        /// <summary>
        /// Connexion dont la source et la base sont données par la classe dérivée.
        /// </summary>
        protected ConnectBase()
        {
        }

        /// <summary>
        /// Connexion à la base <paramref name="baseName"/> de l'instance <paramref name="dataSource"/>.
        /// </summary>
        public ConnectBase(string dataSource, string baseName, ConnectionType connectionType)
        {
            DataSource = dataSource;
            BaseName = baseName;
            ConnectionType = connectionType;
        }

        /// <summary>
        /// Crée la connexion à la base du contexte courant, sur l'instance SQL Server de l'application.
        /// </summary>
        public static ConnectBase Create()
        {
            return new ConnectBase(DefaultDataSource, Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.DataBaseName, ConnectionType.PlateForme);
        }

        /// <summary>
        /// Instance SQL Server de l'application (paramètre <see cref="SqlServerInstanceSettingKey"/>, ce poste par défaut).
        /// </summary>
        public static string DefaultDataSource
        {
            get
            {
                string dataSource = ConfigurationManager.AppSettings[SqlServerInstanceSettingKey];
                return string.IsNullOrEmpty(dataSource) ? LocalSqlServerInstance : dataSource;
            }
        }

        /// <summary>
        /// Instance SQL Server de la connexion.
        /// </summary>
        public string DataSource { get; protected set; }

        /// <summary>
        /// Base de données de la connexion.
        /// </summary>
        public string BaseName { get; protected set; }

        public ConnectionType ConnectionType { get; protected set; }

        /// <summary>
        /// Connexion SQL, créée fermée au premier accès.
        /// </summary>
        public SqlConnection CurrentConnection
        {
            get
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                if (_currentConnection == null)
                {
                    _currentConnection = new SqlConnection(GetConnectionString());
                }
                return _currentConnection;
            }
        }

        /// <summary>
        /// Chaîne de connexion : sécurité intégrée sur la base et l'instance de la connexion.
        /// </summary>
        protected virtual string GetConnectionString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = DataSource;
            if (!string.IsNullOrEmpty(BaseName))
            {
                builder.InitialCatalog = BaseName;
            }
            builder.IntegratedSecurity = true;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Ouvre la connexion si elle est fermée.
        /// </summary>
        public void Open()
        {
            if (CurrentConnection.State != ConnectionState.Open)
            {
                CurrentConnection.Open();
            }
        }

        /// <summary>
        /// Ferme la connexion.
        /// </summary>
        public void Close()
        {
            if (_currentConnection != null)
            {
                _currentConnection.Close();
            }
        }

        /// <summary>
        /// Crée une commande texte sur la connexion.
        /// </summary>
        public SqlCommand CreateSqlCommand(string commandText)
        {
            return new SqlCommand(commandText, CurrentConnection) { CommandType = CommandType.Text };
        }

        /// <summary>
        /// Crée l'appel d'une procédure stockée sur la connexion.
        /// </summary>
        public SqlCommand CreateStoredProcCommand(string storedProcedureName)
        {
            return new SqlCommand(storedProcedureName, CurrentConnection) { CommandType = CommandType.StoredProcedure };
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !_disposed && _currentConnection != null)
            {
                _currentConnection.Dispose();
                _currentConnection = null;
            }
            _disposed = true;
        }
    }
}
