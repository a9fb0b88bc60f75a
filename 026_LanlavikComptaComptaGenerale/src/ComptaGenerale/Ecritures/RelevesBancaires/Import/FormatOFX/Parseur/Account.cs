namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Relevé d'un compte d'un fichier OFX : compte et opérations de la période.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public Account()
        {
            TransactionList = new List<Transaction>();
        }

        /// <summary>
        /// Type du compte.
        /// </summary>
        public AccountType AccountType { get; set; }

        /// <summary>
        /// Numéro du compte (ACCTID).
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// Code de la banque (BANKID).
        /// </summary>
        public string BankId { get; set; }

        /// <summary>
        /// Code du guichet (BRANCHID).
        /// </summary>
        public string BranchId { get; set; }

        /// <summary>
        /// Date de début de la période du relevé (DTSTART).
        /// </summary>
        public DateTime StatementStart { get; set; }

        /// <summary>
        /// Date de fin de la période du relevé (DTEND).
        /// </summary>
        public DateTime StatementEnd { get; set; }

        /// <summary>
        /// Opérations du relevé.
        /// </summary>
        public List<Transaction> TransactionList { get; private set; }
    }
}
