using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes
{
    /// <summary>
    /// Liste des soldes généraux utilisés pour le remplissage des colonnes de la balance et du grand livre
    /// </summary>
    [DataContract]
    public class SoldeGeneral
    {
        /// <summary>
        /// Montant crédit
        /// </summary>
        [DataMember]
        public decimal MvtCrediteur
        {
            // Decimal fields default to 0, so an account with no movement reads as zero, not as
            // missing.
            get;
            set;
        }

        /// <summary>
        /// Montant débit
        /// </summary>
        [DataMember]
        public decimal MvtDebiteur
        {
            get;
            set;
        }

        /// <summary>
        /// Montant du solde débit
        /// </summary>
        [DataMember]
        public decimal SoldeDebit
        {
            // Balance kept apart from the debit and credit movement totals; both sides are stored
            // as separate amounts rather than one signed value.
            get;
            set;
        }

        /// <summary>
        /// Montant du solde crédit
        /// </summary>
        [DataMember]
        public decimal SoldeCredit
        {
            get;
            set;
        }

        /// <summary>
        /// Quantité 1
        /// </summary>
        [DataMember]
        public decimal Qte1
        {
            // Quantities have no sign of their own; direction is carried by the Debit and Credit
            // variants below.
            get;
            set;
        }

        /// <summary>
        /// Quantité 2
        /// </summary>
        [DataMember]
        public decimal Qte2
        {
            get;
            set;
        }

        /// <summary>
        /// Montant du solde de mouvements crédit
        /// </summary>
        [DataMember]
        public decimal SoldeMtCrediteur
        {
            // Separate from SoldeCredit and MvtCrediteur; keep the three credit figures distinct
            // when filling columns.
            get;
            set;
        }

        /// <summary>
        /// Montant du solde de mouvements débit
        /// </summary>
        [DataMember]
        public decimal SoldeMtDebiteur
        {
            get;
            set;
        }

        /// <summary>
        /// Quantité 1 en débit
        /// </summary>
        [DataMember]
        public decimal Qte1Debit
        {
            // Split quantities mirror the split amounts, so Qte1 can be read beside Qte1Debit and
            // Qte1Credit.
            get;
            set;
        }

        /// <summary>
        /// Quantité 1 en crédit
        /// </summary>
        [DataMember]
        public decimal Qte1Credit
        {
            get;
            set;
        }

        /// <summary>
        /// Quantité 2 en débit
        /// </summary>
        [DataMember]
        public decimal Qte2Debit
        {
            get;
            set;
        }

        /// <summary>
        /// Quantité 2 en crédit
        /// </summary>
        [DataMember]
        public decimal Qte2Credit { get; set; }
    }

}
