namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    using System;

    /// <summary>
    /// Opération d'un relevé OFX (agrégat STMTTRN).
    /// </summary>
    public class Transaction
    {
        /// <summary>
        /// Type de l'opération (TRNTYPE).
        /// </summary>
        public string TransactionCode { get; set; }

        /// <summary>
        /// Date de l'opération (DTPOSTED).
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Montant de l'opération (TRNAMT).
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Identifiant de l'opération attribué par la banque (FITID).
        /// </summary>
        public string TransactionId { get; set; }

        /// <summary>
        /// Numéro de chèque (CHECKNUM).
        /// </summary>
        public string CheckNum { get; set; }

        /// <summary>
        /// Libellé de l'opération (NAME).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Complément de libellé (MEMO).
        /// </summary>
        public string Memo { get; set; }
    }
}
