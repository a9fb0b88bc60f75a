using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Interface qui construit une requĂŞte de type sql.
    /// </summary>
    public interface IConstructeurRequete
    {
        /// <summary>
        /// CrĂ©e la requĂŞte sql
        /// </summary>
        /// <param name="connexion">connexion courante /param>
        /// <param name="nomTable">A renseigner</param>
        /// <returns>la requĂŞte sql</returns>
        DataAccessCommand CreerSqlCommand(DataAccessSession connexion, string nomTable);
    }
}
