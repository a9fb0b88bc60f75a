using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Session d'accès aux données : une portée de transaction et une connexion, ouverte à la première commande.
    /// Les erreurs SQL des commandes vont au résultat de la session ; la transaction n'est validée que par
    /// <see cref="Complete"/>, sinon elle est annulée à la fin de la session. La classe dérivée donne la base.
    /// </summary>
    public abstract class DataAccessSessionBase : IDisposable
    {
        private readonly BusinessResult _businessResult;
        private TransactionScope _transactionScope;
        private ConnectBase _connection;
        private bool _ownsConnection;
        private bool _openedConnection;
        private DataAccessSessionBase _previous;

        [ThreadStatic]
        private static DataAccessSessionBase _current;

        /// <summary>
        /// Session sur la connexion de la classe dérivée, dans la transaction en cours ou une nouvelle.
        /// </summary>
        protected DataAccessSessionBase(BusinessResult businessResult)
            : this(null, TransactionScopeOption.Required, businessResult)
        {
        }

        /// <summary>
        /// Session sur la connexion donnée (celle de la classe dérivée si elle est nulle).
        /// </summary>
        protected DataAccessSessionBase(ConnectBase connection, BusinessResult businessResult)
            : this(connection, TransactionScopeOption.Required, businessResult)
        {
        }

        /// <summary>
        /// Session sur la connexion de la classe dérivée, dans une portée de l'option donnée.
        /// </summary>
        protected DataAccessSessionBase(TransactionScopeOption transactionScopeOption, BusinessResult businessResult)
            : this(null, transactionScopeOption, businessResult)
        {
        }

        private DataAccessSessionBase(ConnectBase connection, TransactionScopeOption transactionScopeOption, BusinessResult businessResult)
        {
            _businessResult = businessResult ?? new BusinessResult();
            _connection = connection;
            _transactionScope = TransactionScopeHelper.GetNewTransactionScope(transactionScopeOption);
            _previous = _current;
            _current = this;
        }

        /// <summary>
        /// Session ouverte la plus récente du thread (nulle hors de toute session).
        /// </summary>
        public static DataAccessSessionBase Current
        {
            get { return _current; }
        }

        /// <summary>
        /// Résultat de la session : il reçoit les erreurs SQL des commandes.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }

        /// <summary>
        /// Connexion de la session.
        /// </summary>
        public ConnectBase Connection
        {
            get
            {
                if (_connection == null)
                {
                    _connection = CreateConnection();
                    _ownsConnection = true;
                }
                return _connection;
            }
        }

        /// <summary>
        /// Crée la connexion à la base de la session.
        /// </summary>
        protected abstract ConnectBase CreateConnection();

        /// <summary>
        /// Crée une commande texte.
        /// </summary>
        public DataAccessCommand CreateSqlCommand(string commandText)
        {
            return new DataAccessCommand(this, Connection.CreateSqlCommand(commandText));
        }

        /// <summary>
        /// Crée l'appel d'une procédure stockée.
        /// </summary>
        public DataAccessCommand CreateStoredProcCommand(string storedProcedureName)
        {
            return new DataAccessCommand(this, Connection.CreateStoredProcCommand(storedProcedureName));
        }

        /// <summary>
        /// Valide la transaction de la session.
        /// </summary>
        public void Complete()
        {
            if (_transactionScope != null)
            {
                _transactionScope.Complete();
            }
        }

        /// <summary>
        /// Ouvre la connexion de la commande si elle est fermée ; la session la refermera.
        /// </summary>
        internal void OpenConnection(SqlCommand command)
        {
            if (command.Connection.State == ConnectionState.Closed)
            {
                command.Connection.Open();
                _openedConnection = true;
            }
        }

        /// <summary>
        /// Porte l'erreur SQL d'une commande au résultat de la commande et à celui de la session.
        /// </summary>
        internal void OnSqlException(SqlException exception, BusinessResult commandResult)
        {
            AnalyzeSqlException(exception, commandResult);
            _businessResult.Merge(commandResult);
        }

        /// <summary>
        /// Traduit une erreur SQL en violations : par défaut, une erreur du numéro et du message de SQL Server.
        /// </summary>
        protected virtual void AnalyzeSqlException(SqlException exception, BusinessResult result)
        {
            result.AddError(exception.Number, exception.Message);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (_current == this)
            {
                _current = _previous;
            }

            if (_connection != null)
            {
                if (_ownsConnection)
                {
                    _connection.Dispose();
                }
                else if (_openedConnection)
                {
                    _connection.Close();
                }
                _connection = null;
            }

            if (_transactionScope != null)
            {
                _transactionScope.Dispose();
                _transactionScope = null;
            }
        }
    }
}
