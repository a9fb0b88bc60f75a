using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.Plateforme
{
    /// <summary>
    /// Statement for one platform account. The transformation sets no balances, so balances and
    /// balance dates stay null.
    /// </summary>
    public sealed class ReleveBancaireImportPlateforme : IReleveBancaire
    {
        /// <summary>
        /// Ancien solde créditeur
        /// </summary>
        public decimal? AncienSoldeCredit { get; set; }

        /// <summary>
        /// Ancien solde débiteur
        /// </summary>
        public decimal? AncienSoldeDebit { get; set; }

        /// <summary>
        /// Code établissement
        /// </summary>
        public string CodeEtablissement { get; set; }

        /// <summary>
        /// Code guichet
        /// </summary>
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Date ancien solde
        /// </summary>
        public DateTime? DateAncienSolde { get; set; }

        /// <summary>
        /// Date nouveau solde
        /// </summary>
        public DateTime? DateNouveauSolde { get; set; }

        /// <summary>
        /// Returns the same list instance as ListeOperation.
        /// </summary>
        IEnumerable<IOperationReleveBancaire> IReleveBancaire.ListeOperationReleveBancaire
        {
            get { return ListeOperation; }
        }

        /// <summary>
        /// Nouveau solde créditeur
        /// </summary>
        public decimal? NouveauSoldeCredit { get; set; }

        /// <summary>
        /// Nouveau solde débiteur
        /// </summary>
        public decimal? NouveauSoldeDebit { get; set; }

        /// <summary>
        /// Identifiant interne du compte
        /// </summary>
        public int IdentifiantInterneCompte { get; set; }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Liste des opérations
        /// </summary>
        public List<IOperationReleveBancaire> ListeOperation { get; set; }
        /// <summary>
        /// Never set by the platform import, so it keeps its default of 0.
        /// </summary>
        public int NbDecimalNouveauSolde { get; set; }
        public int NbDecimalAncienSolde { get; set; }
    }
}
