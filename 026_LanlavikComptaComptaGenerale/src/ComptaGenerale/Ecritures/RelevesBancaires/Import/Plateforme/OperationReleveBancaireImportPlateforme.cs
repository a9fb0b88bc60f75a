using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.Plateforme
{
    /// <summary>
    /// Platform operation. Its single movement and its labels are built by
    /// ImportReleveBancairePlateformeTransformation.
    /// </summary>
    public sealed class OperationReleveBancaireImportPlateforme : IOperationReleveBancaire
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
        /// Libellé en tête
        /// </summary>
        public string LibelleEnTete { get; set; }

        /// <summary>
        /// Exposes the concrete label list through the interface, so both views share one list.
        /// </summary>
        IEnumerable<ILibelleReleveBancaire> IOperationReleveBancaire.ListeLibelle
        {
            get { return ListeLibelle; }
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
        public List<LibelleReleveBancaire> ListeLibelle { get; set; }

        /// <summary>
        /// Identifiant (GUID)
        /// </summary>
        /// <remarks>Attention, l'id de l'opération est écrasé au moment de la sauvegarde</remarks>
        /// <remarks>voir le repository Save de OperationReleveBancaireRepository</remarks>
        public Guid Id { get; set; }

        /// <summary>
        /// Holds exactly one movement for each operation built by the transformation.
        /// </summary>
        public List<MouvementReleveBancaireImportPlateforme> ListeMouvement { get; set; }

        IEnumerable<IMouvementReleveBancaireImport> IOperationReleveBancaire.ListeMouvement
        {
            get { return ListeMouvement; }
        }

        /// <summary>
        /// Holds the platform operation id as text.
        /// </summary>
        public string Identifiant { get; set; }
        public DateTime? DateFacture { get; set; }
        public bool EstValide { get; set; }
        /// <summary>
        /// 1-based position within the statement.
        /// </summary>
        public int Ordre { get; set; }
        public string DeviseId { get; set; }
        public int NbDecimalMontant { get; set; }
    }
}
