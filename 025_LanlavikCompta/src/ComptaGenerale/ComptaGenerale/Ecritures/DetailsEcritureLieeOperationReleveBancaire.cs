using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Objet retourné à la page de rapprochement compta-banque représentant une écriture comptable
    /// </summary>
    [DataContract]
    public class DetailsEcritureLieeOperationReleveBancaire
    {
        /// <summary>
        /// Accounting entry shown on the bank reconciliation page. Only one of MontantDebit and
        /// MontantCredit is expected to carry the amount.
        /// </summary>
        [DataMember]
        public string CodeJournal { get; set; }

        [DataMember]
        public DateTime DatePiece { get; set; }

        [DataMember]
        public string CompteContrepartie { get; set; }

        [DataMember]
        public string LibellePiece { get; set; }

        /// <summary>
        /// Montant en débit du mouvement
        /// </summary>
        [DataMember]
        public Decimal MontantDebit { get; set; }

        /// <summary>
        /// Montant en crédit du mouvement
        /// </summary>
        [DataMember]
        public Decimal MontantCredit { get; set; }

        /// <summary>
        /// Identifiant de l'opération du relevé sur laquelle porte le lettrage
        /// </summary>
        [DataMember]
        public Guid OperationReleveBancaireId { get; set; }
    }
}
