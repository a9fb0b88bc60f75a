using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Ligne de la balance en cours
    /// </summary>
    public class LigneBalanceUI
    {
        /// <summary>
        /// Numéro du compte
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Cumul du débit
        /// </summary>
        public decimal? CumulDebit { get; set; }

        /// <summary>
        /// Cumul du crédit
        /// </summary>
        public decimal? CumulCredit { get; set; }

        /// <summary>
        /// Première quantité
        /// </summary>
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Deuxième quantité
        /// </summary>
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Identifiant unique de la classe d'écriture du compte
        /// </summary>
        public ClasseEcriture ClasseEcriId { get; set; }

        /// <summary>
        /// Identifiant unique du compte
        /// </summary>
        public Guid CompteId { get; set; }
    }
}
