/*
 * Binds a file-side provider as the source and an SQL-side provider as the destination of a
 * Cynebex transfer, with DefinitionEchangeCynebex as its definition type. The constructor passes
 * both providers straight to the base.
 */
using Lanlavik.Data.Transfer;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    [DataContract]
    public class ContexteFichierVersSQLEchangeCynebex : DataTransferContextBase<FournisseurSupportFichierDonneesEchangeCynebex, FournisseurSupportSQLDonneesEchangeCynebex, DefinitionEchangeCynebex>
    {
        #region Constructor

        public ContexteFichierVersSQLEchangeCynebex(FournisseurSupportFichierDonneesEchangeCynebex source, FournisseurSupportSQLDonneesEchangeCynebex destination) : base(source, destination)
        {
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Returns true without inspecting anything, so the base treats any provider pair given to
        /// this context as valid.
        /// </summary>
        protected override bool CheckContext()
        {
            return true;
        }

        #endregion
    }
}
