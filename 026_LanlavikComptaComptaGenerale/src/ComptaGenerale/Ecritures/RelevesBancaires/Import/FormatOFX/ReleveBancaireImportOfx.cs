using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX
{
    /// <summary>
    /// Statement for one OFX account. The interpreter sets no balances, only the balance dates
    /// taken from the statement period.
    /// </summary>
    public sealed class ReleveBancaireImportOfx : IReleveBancaire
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
        /// Numéro de compte
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Liste des opérations
        /// </summary>
        public List<IOperationReleveBancaire> ListeOperation { get; set; }

        /// <summary>
        /// Never set by the OFX interpreter, so it keeps its default of 0.
        /// </summary>
        public int NbDecimalNouveauSolde { get; set; }
        public int NbDecimalAncienSolde { get; set; }
    }
}
