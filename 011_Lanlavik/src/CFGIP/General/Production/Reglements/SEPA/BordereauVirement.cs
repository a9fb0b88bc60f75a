using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production.Reglements.SEPA
{
    /// <summary>
    /// Bordereau (lot) d'un fichier de virements SEPA : compte débité et virements
    /// </summary>
    public class BordereauVirement
    {
        /// <summary>
        /// Vrai si le lot est comptabilisé globalement (un seul débit)
        /// </summary>
        public bool ComptabilisationGlobale { get; set; }

        /// <summary>
        /// Référence du lot
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Raison sociale du donneur d'ordre
        /// </summary>
        public string RaisonSociale { get; set; }

        /// <summary>
        /// IBAN du compte débité
        /// </summary>
        public string IBAN { get; set; }

        /// <summary>
        /// BIC du compte débité
        /// </summary>
        public string BIC { get; set; }

        /// <summary>
        /// Date d'exécution des virements
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Montant total du lot
        /// </summary>
        public decimal Montant { get; set; }

        /// <summary>
        /// Virements du lot
        /// </summary>
        public List<Virement> Virements { get; set; }
    }
}
