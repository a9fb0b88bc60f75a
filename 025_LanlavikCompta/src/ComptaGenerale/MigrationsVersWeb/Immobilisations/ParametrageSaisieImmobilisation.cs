using System;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    /// <summary>
    /// modèle d'échange pour le traitement de paramétrage de saisies pour les immobilisations
    /// </summary>
    public class ParametrageSaisieImmobilisation
    {
        /// <summary>
        /// Nullable amounts and dates let a parameter line leave a value unset rather than send
        /// zero or a default date.
        /// </summary>
        public string Compte { get; set; }
        public string Libelle { get; set; }
        public decimal? MontantDebit { get; set; }
        public decimal? MontantCredit { get; set; }
        public DateTime? DatePiece { get; set; }        
        public DateTime? DateFacture { get; set; }
        public decimal? MontantTVADebit { get; set; }
        public decimal? MontantTVACredit { get; set; }
        public decimal? Quantite { get; set; }

    }
}
