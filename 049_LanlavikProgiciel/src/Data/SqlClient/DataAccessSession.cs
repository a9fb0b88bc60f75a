using System.Transactions;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Progiciel.Data.SqlClient
{
    /// <summary>
    /// Session d'accès aux données sur la base du domaine du contexte courant (<see cref="Connect"/>).
    /// </summary>
    public class DataAccessSession : DataAccessSessionBase
    {
        /// <summary>
        /// Session sur une nouvelle connexion à la base du contexte courant.
        /// </summary>
        public DataAccessSession(BusinessResult businessResult)
            : base(businessResult)
        {
        }

        /// <summary>
        /// Session sur la connexion donnée.
        /// </summary>
        public DataAccessSession(ConnectBase connection, BusinessResult businessResult)
            : base(connection, businessResult)
        {
        }

        /// <summary>
        /// Session sur une nouvelle connexion, dans une portée de transaction de l'option donnée.
        /// </summary>
        public DataAccessSession(TransactionScopeOption transactionScopeOption, BusinessResult businessResult)
            : base(transactionScopeOption, businessResult)
        {
        }

        /// <summary>
        /// Connexion à la base du contexte courant.
        /// </summary>
        protected override ConnectBase CreateConnection()
        {
            return new Connect();
        }
    }
}
