/*
 * Totals due dates: a count of unblocked ones, plus nullable debit, credit and credit-balance
 * sums.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class CumulEcheanceUI
    {
        public int NbEcheancesNonBloquee { get; set; }

        public decimal? CumulDebit { get; set; }

        public decimal? CumulCredit { get; set; }

        public decimal? SoldeCrediteur { get; set; }
    }
}
