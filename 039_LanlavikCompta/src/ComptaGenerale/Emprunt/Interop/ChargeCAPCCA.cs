/*
 * Holds two decimal amounts, MontantCAP and MontantCCA, both set to zero when the object is
 * created.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    public class ChargeCAPCCA
    {
        public ChargeCAPCCA()
        {
            MontantCAP = decimal.Zero;
            MontantCCA = decimal.Zero;
        }

        public decimal MontantCAP { get; set; }

        public decimal MontantCCA { get; set; }
    }
}
