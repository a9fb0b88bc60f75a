using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Codes d'erreur métier des échanges avec un prestataire, pris dans le bloc des erreurs d'échange.
    /// </summary>
    public static class EnumReceptionEchangePrestErrors
    {
        /// <summary>
        /// Le répertoire de dépôt des fichiers d'échange n'est pas paramétré.
        /// </summary>
        public static readonly int RepertoireNonParametre = BusinessErrorKinds.GetNewId(BusinessErrorKindsCompta.Common.EchangeErrorsBase, 4);
    }
}
