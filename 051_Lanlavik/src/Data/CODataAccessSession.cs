using Lanlavik.Progiciel.Data.SqlClient;

namespace Lanlavik.Data
{
    /// <summary>
    /// Session d'accès aux données de la comptabilité : la base du domaine du contexte courant, dans la
    /// transaction en cours ou une nouvelle. Les écritures faites dans la session ne sont validées que par
    /// <see cref="Lanlavik.Data.SqlClient.DataAccessSessionBase.Complete"/>.
    /// </summary>
    public class CODataAccessSession : DataAccessSession
    {
        /// <summary>
        /// Session sur une nouvelle connexion à la base du contexte courant.
        /// </summary>
        public CODataAccessSession(BusinessResult businessResult)
            : base(businessResult)
        {
        }
    }
}
