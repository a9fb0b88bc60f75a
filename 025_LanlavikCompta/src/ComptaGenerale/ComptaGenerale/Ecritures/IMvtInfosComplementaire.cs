using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations complémentaires d'un mouvement.
    /// </summary>
    public interface IMvtInfosComplementaire
    {
        /// <summary> DeviseId. </summary>
        string DeviseId { get; set; }

        /// <summary> EstVerrouille. </summary>
        bool EstVerrouille { get; set; }

        /// <summary> MontantCreditDevise. </summary>
        decimal? MontantCreditDevise { get; set; }

        /// <summary> MontantDebitDevise. </summary>
        decimal? MontantDebitDevise { get; set; }

        /// <summary> TauxChange. </summary>
        decimal? TauxChange { get; set; }

        /// <summary> DateOrigine. </summary>
        DateTime? DateOrigine { get; set; }

        /// <summary> EstModifiable. </summary>
        bool EstModifiable { get; set; }
    }
}
