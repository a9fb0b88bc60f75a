using System.Transactions;

namespace Lanlavik.Data
{
    /// <summary>
    /// Création des portées de transaction des accès aux données.
    /// </summary>
    public static class TransactionScopeHelper
    {
        /// <summary>
        /// Nouvelle portée qui rejoint la transaction en cours ou en ouvre une.
        /// </summary>
        public static TransactionScope GetNewTransactionScope()
        {
            return GetNewTransactionScope(TransactionScopeOption.Required);
        }

        /// <summary>
        /// Nouvelle portée de l'option donnée, en lecture validée (et non sérialisable comme par défaut).
        /// </summary>
        public static TransactionScope GetNewTransactionScope(TransactionScopeOption option)
        {
            TransactionOptions options = new TransactionOptions();
            options.IsolationLevel = IsolationLevel.ReadCommitted;
            options.Timeout = TransactionManager.DefaultTimeout;
            return new TransactionScope(option, options);
        }
    }
}
