using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations complémentaires d'une écriture.
    /// </summary>
    public interface IEcritureInfosComplementaire
    {
        /// <summary> DeviseId. </summary>
        string DeviseId { get; set; }

        /// <summary> TauxChange. </summary>
        decimal? TauxChange { get; set; }

        /// <summary> EstModifiable. </summary>
        bool EstModifiable { get; set; }

        /// <summary> DateCreation. </summary>
        DateTime? DateCreation { get; set; }

        /// <summary> EstDansDeclTVA. </summary>
        bool EstDansDeclTVA { get; set; }

        /// <summary> MontantCreditDevise. </summary>
        decimal? MontantCreditDevise { get; set; }

        /// <summary> MontantDebitDevise. </summary>
        decimal? MontantDebitDevise { get; set; }

        /// <summary> NoOrdre. </summary>
        int NoOrdre { get; set; }

        /// <summary> CollaCreation. </summary>
        string CollaCreation { get; set; }

        /// <summary> DateDerniereModif. </summary>
        DateTime? DateDerniereModif { get; set; }

        /// <summary> DateValidation. </summary>
        DateTime? DateValidation { get; set; }

        /// <summary> EstExporte. </summary>
        bool EstExporte { get; set; }

        /// <summary> MasqueSaisieEcriture. </summary>
        MasqueSaisieEcriture? MasqueSaisieEcriture { get; set; }

        /// <summary> SiteCreation. </summary>
        string SiteCreation { get; set; }

        /// <summary> EstValide. </summary>
        bool EstValide { get; set; }

        /// <summary> NoFiscal. </summary>
        string NoFiscal { get; set; }
    }
}
