using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de base d'une écriture.
    /// </summary>
    public interface IEcritureInfosBase
    {
        /// <summary> ExerciceId. </summary>
        System.Guid ExerciceId { get; set; }

        /// <summary> JournalId. </summary>
        System.Guid JournalId { get; set; }

        /// <summary> CompteContrepartieId. </summary>
        Guid? CompteContrepartieId { get; set; }

        /// <summary> DatePiece. </summary>
        System.Nullable<System.DateTime> DatePiece { get; set; }

        /// <summary> ProvenanceEcriture. </summary>
        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture ProvenanceEcriture { get; set; }

        /// <summary> MontantDebit. </summary>
        System.Nullable<decimal> MontantDebit { get; set; }

        /// <summary> MontantCredit. </summary>
        System.Nullable<decimal> MontantCredit { get; set; }

        /// <summary> NoPiece. </summary>
        string NoPiece { get; set; }

        /// <summary> PeriodeId. </summary>
        System.Guid PeriodeId { get; set; }

        /// <summary> Libelle. </summary>
        string Libelle { get; set; }
    }
}
