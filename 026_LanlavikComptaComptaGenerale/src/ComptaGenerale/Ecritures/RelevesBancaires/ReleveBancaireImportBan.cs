using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Représente un relevé bancaire importé
    /// </summary>
    public sealed class ReleveBancaireImportBan : IReleveBancaire
    {
        /// <summary>
        /// Ancien solde de crédit du compte
        /// </summary>
        public decimal? AncienSoldeCredit { get; set; }

        /// <summary>
        /// Ancien solde de débit du compte
        /// </summary>
        public decimal? AncienSoldeDebit { get; set; }

        /// <summary>
        /// Code établissement EDI du compte de banque
        /// </summary>
        public string CodeEtablissement { get; set; }

        /// <summary>
        /// Code guichet EDI du compte de banque
        /// </summary>
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Date de l'ancien solde du compte
        /// </summary>
        public DateTime? DateAncienSolde { get; set; }

        /// <summary>
        /// Date de nouveau solde du compte
        /// </summary>
        public DateTime? DateNouveauSolde { get; set; }

        /// <summary>
        /// Liste des opérations bancaires de ce relevé de compte bancaire
        /// </summary>
        IEnumerable<IOperationReleveBancaire> IReleveBancaire.ListeOperationReleveBancaire
        {
            // Exposes the same list instance through the interface, so operations added to
            // ListeOperation during parsing are seen by callers; a relevé whose ListeOperation was
            // never assigned yields null here.
            get { return ListeOperation; }
        }

        /// <summary>
        /// Nouveau solde de crédit du compte
        /// </summary>
        public decimal? NouveauSoldeCredit { get; set; }

        /// <summary>
        /// Nouveau solde de débit du compte
        /// </summary>
        public decimal? NouveauSoldeDebit { get; set; }

        /// <summary>
        /// Numéro de compte bancaire
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Liste des opérations
        /// </summary>
        public List<IOperationReleveBancaire> ListeOperation { get; set; }

        /// <summary>
        /// Correspond au nombre de décimales du nouveau solde
        /// </summary>
        public int NbDecimalNouveauSolde { get; set; }

        /// <summary>
        /// Correspond au nombre de décimales de l'ancien solde
        /// </summary>
        public int NbDecimalAncienSolde { get; set; }
    }
}
