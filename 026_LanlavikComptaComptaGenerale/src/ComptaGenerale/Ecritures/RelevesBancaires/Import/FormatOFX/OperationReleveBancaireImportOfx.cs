using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX
{
    /// <summary>
    /// OFX operation. Its labels come from the transaction's name and memo.
    /// </summary>
    public sealed class OperationReleveBancaireImportOfx : IOperationReleveBancaire
    {
        /// <summary>
        /// Code opération bancaire
        /// </summary>
        public string CodeOperation { get; set; }

        /// <summary>
        /// Date de l'opération
        /// </summary>
        public DateTime DateOperation { get; set; }

        /// <summary>
        /// Date de valeur
        /// </summary>
        public DateTime? DateValeur { get; set; }

        /// <summary>
        /// Identifiant interne (GUID)
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé en tête
        /// </summary>
        public string LibelleEnTete { get; set; }

        /// <summary>
        /// Exposes ListeLibelleRB through the interface under the name ListeLibelle.
        /// </summary>
        IEnumerable<ILibelleReleveBancaire> IOperationReleveBancaire.ListeLibelle
        {
            get { return ListeLibelleRB; }
        }

        /// <summary>
        /// Montant crédit
        /// </summary>
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Montant débit
        /// </summary>
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        /// <remarks>Ce champ est tronqué à 6 aux extrémités lors de l'enregistrement des résultats de l'import</remarks>
        /// <remarks>voir PreparerImportBase</remarks>
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Liste des libellés de l'opération de relevé
        /// </summary>
        public List<LibelleReleveBancaire> ListeLibelleRB { get; set; }
        
        IEnumerable<IMouvementReleveBancaireImport> IOperationReleveBancaire.ListeMouvement
        {
            get { return ListeMouvement; }
        }

        public DateTime? DateFacture { get; set; }

        public string Identifiant { get; set; }

        internal List<MouvementReleveBancaireFormatOfx> ListeMouvement { get; set; }

        /// <summary>
        /// Always false for OFX operations.
        /// </summary>
        public bool EstValide
        {
            get { return false; }
        }

        public int Ordre { get; set; }
        public string DeviseId { get; set; }
        public int NbDecimalMontant { get; set; }
    }
}
