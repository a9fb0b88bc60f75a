/*
 * Holds one day's credit and debit totals for a bank account, together with an operation state.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class CumulQuotidienCompteBancaire
    {
        #region Les propriétés universelles

        public System.DateTime Date { get; set; }

        /// <summary>
        /// Null totals keep a missing sum distinguishable from zero.
        /// </summary>
        public System.Nullable<decimal> CumulMontantCredit { get; set; }

        public System.Nullable<decimal> CumulMontantDebit { get; set; }

        public EtatOperationReleveBancaire Etat { get; set; }
        #endregion
    }
}
