/*
 * Binds an SQL-side provider as the source and a file-side provider as the destination of a
 * Cynebex transfer. This is the reverse of the file-to-SQL context, and the constructor likewise
 * passes both providers to the base.
 */
using Lanlavik.Data.Transfer;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    [DataContract]
    public class ContexteSQLVersFichierEchangeCynebex : DataTransferContextBase<FournisseurSupportSQLDonneesEchangeCynebex, FournisseurSupportFichierDonneesEchangeCynebex, DefinitionEchangeCynebex>
    {
        #region Constructor

        public ContexteSQLVersFichierEchangeCynebex(FournisseurSupportSQLDonneesEchangeCynebex source, FournisseurSupportFichierDonneesEchangeCynebex destination) : base(source, destination)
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
