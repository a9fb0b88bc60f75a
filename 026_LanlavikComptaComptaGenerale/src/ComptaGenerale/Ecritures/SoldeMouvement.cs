/*
 * Computes a movement's debit and credit totals, in base amounts and in currency amounts, adding
 * the TVA amount fields whenever the movement exposes TVA-amount info. Each method is virtual, so
 * a subclass can change one total without touching the others.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SoldeMouvement
    {
        public virtual decimal? DonnerTotalDebit(IRepresentationMouvement representationMvt)
        {
            // Without TVA-amount info the base debit is returned unchanged, null included; with
            // it, the sum is left to DecimalHelper.Add, which may receive null operands.
            if (representationMvt.DonnerMvtInfosTVAMontant() != null)
            {
                return System.DecimalHelper.Add(representationMvt.DonnerMvtInfosBase().MontantDebit, representationMvt.DonnerMvtInfosTVAMontant().MontantTVADebit);
            }

            return representationMvt.DonnerMvtInfosBase().MontantDebit;
        }

        public virtual decimal? DonnerTotalCredit(IRepresentationMouvement representationMvt)
        {
            if (representationMvt.DonnerMvtInfosTVAMontant() != null)
            {
                return System.DecimalHelper.Add(representationMvt.DonnerMvtInfosBase().MontantCredit, representationMvt.DonnerMvtInfosTVAMontant().MontantTVACredit);
            }

            return representationMvt.DonnerMvtInfosBase().MontantCredit;
        }

        public virtual decimal? DonnerTotalDebitDevise(IRepresentationMouvement representationMvt)
        {
            // Same pattern as DonnerTotalDebit, with MontantDebitDevise from the complementary
            // info as the first operand.
            if (representationMvt.DonnerMvtInfosTVAMontant() != null)
            {
                return System.DecimalHelper.Add(representationMvt.DonnerMvtInfosComplementaire().MontantDebitDevise, representationMvt.DonnerMvtInfosTVAMontant().MontantTVADebit);
            }

            return representationMvt.DonnerMvtInfosComplementaire().MontantDebitDevise;
        }

        public virtual decimal? DonnerTotalCreditDevise(IRepresentationMouvement representationMvt)
        {
            if (representationMvt.DonnerMvtInfosTVAMontant() != null)
            {
                return System.DecimalHelper.Add(representationMvt.DonnerMvtInfosComplementaire().MontantCreditDevise, representationMvt.DonnerMvtInfosTVAMontant().MontantTVACredit);
            }

            return representationMvt.DonnerMvtInfosComplementaire().MontantCreditDevise;
        }
    }
}
