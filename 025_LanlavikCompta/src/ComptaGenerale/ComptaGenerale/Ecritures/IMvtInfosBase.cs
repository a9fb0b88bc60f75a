using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations de base d'un mouvement.
    /// </summary>
    public interface IMvtInfosBase
    {
        /// <summary> CompteId. </summary>
        Guid CompteId { get; set; }

        /// <summary> MontantDebit. </summary>
        decimal? MontantDebit { get; set; }

        /// <summary> MontantCredit. </summary>
        decimal? MontantCredit { get; set; }

        /// <summary> ExerciceId. </summary>
        Guid ExerciceId { get; set; }

        /// <summary> NoOrdre. </summary>
        int NoOrdre { get; set; }

        /// <summary> DatePiece. </summary>
        DateTime? DatePiece { get; set; }

        /// <summary> ClasseEcriture. </summary>
        ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> EcritureId. </summary>
        Guid EcritureId { get; set; }

        /// <summary> NoPiece. </summary>
        string NoPiece { get; set; }

        /// <summary> PeriodeId. </summary>
        Guid PeriodeId { get; set; }
    }
}
