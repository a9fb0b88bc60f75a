namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Résultat d'une commande sans lecture : le nombre de lignes touchées.
    /// </summary>
    public class DataAccessNonQueryResult : DataAccessResultBase
    {
        private readonly int _commandResult;

        public DataAccessNonQueryResult(int commandResult, BusinessResult businessResult)
            : base(businessResult)
        {
            _commandResult = commandResult;
        }

        /// <summary>
        /// Nombre de lignes touchées par la commande (0 quand elle a échoué).
        /// </summary>
        public int CommandResult
        {
            get { return _commandResult; }
        }
    }
}
