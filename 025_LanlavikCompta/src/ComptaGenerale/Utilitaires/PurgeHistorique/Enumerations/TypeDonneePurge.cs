/*
 * Flag set of history data kinds a purge targets; the values combine bitwise, so 3 means automatic
 * labels plus bank operations.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.Enumerations
{
    [Flags]
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeDonneePurge")]
    public enum TypeDonneePurge
    {
        /// <summary>
        /// Aucun is zero, the empty set, so any new kind needs the next power of two, 4.
        /// </summary>
        [EnumValueDescription("Aucun", 0)]
        Aucun = 0,

        /// <summary>
        /// Libellé automatique
        /// </summary>
        [EnumValueDescription("LibelleAutomatique", 1)]
        LibelleAutomatique = 1,        
        
        /// <summary>
        /// Opération bancaire
        /// </summary>
        [EnumValueDescription("OperationBancaire", 2)]
        OperationBancaire = 2,
    }
}
