/*
 * Pairs a decimal amount with an integer currency code.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class CurrencyAmountDto
    {
        public decimal Value { get; set; }
        public int Currency { get; set; }
    }
}
