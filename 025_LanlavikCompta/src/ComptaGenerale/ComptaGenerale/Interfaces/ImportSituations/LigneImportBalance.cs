namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Classe respresentant les données d'une situation comptable pour l'import avec stockage en local
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class LigneImportBalance
    {
        /// <summary>
        /// Code du compte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CodeCompte
        {
            // One line of an imported balance; nothing here ties the account code to a known
            // account.
            get;
            set;
        }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string LibelleCompte
        {
            get;
            set;
        }

        /// <summary>
        /// Montant dbit
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal MontantDebit
        {
            // Debit and credit are held as separate amounts rather than one signed balance;
            // nothing here keeps them from both being non-zero.
            get;
            set;
        }

        /// <summary>
        /// Montant credit
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal MontantCredit
        {
            get;
            set;
        }

        /// <summary>
        /// Quantité 1
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Quantite1
        {
            // The quantities are decimal and default to zero when left unset.
            get;
            set;
        }

        /// <summary>
        /// Quantité 2
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Quantite2
        {
            get;
            set;
        }
    }
}
