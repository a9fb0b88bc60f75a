using System;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Résultat d'une commande scalaire : la première colonne de la première ligne.
    /// </summary>
    public class DataAccessScalarResult : DataAccessResultBase
    {
        private readonly object _commandResult;

        public DataAccessScalarResult(object commandResult, BusinessResult businessResult)
            : base(businessResult)
        {
            _commandResult = commandResult is DBNull ? null : commandResult;
        }

        /// <summary>
        /// Valeur lue, null quand la commande n'a rien rendu, a rendu NULL ou a échoué.
        /// </summary>
        public object CommandResult
        {
            get { return _commandResult; }
        }

        public int? CommandResultAsInt
        {
            get { return _commandResult == null ? (int?)null : DataReaderHelper.ConvertValue<int>(_commandResult); }
        }

        public Guid? CommandResultAsGuid
        {
            get { return _commandResult == null ? (Guid?)null : DataReaderHelper.ConvertValue<Guid>(_commandResult); }
        }
    }
}
