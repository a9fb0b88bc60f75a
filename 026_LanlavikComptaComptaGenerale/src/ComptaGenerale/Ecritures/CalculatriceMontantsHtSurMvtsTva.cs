namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de calcul des montants HT sur des mouvements de tva. La division se fait avec affectation des charges restantes.
    /// </summary>
    internal class CalculatriceMontantsHtSurMvtsTva
    {
        /// <summary>
        /// Cumul de base à répartir.
        /// </summary>
        private decimal _cumulHt;

        /// <summary>
        /// Cumul Tva de travail.
        /// </summary>
        private decimal _cumulTvaInitial;

        /// <summary>
        /// Représentes chacuns des montants répartis.
        /// </summary>
        private RepartiteurMontant _repartiteur;

        /// <summary>
        /// Diviseur utilisé pour répartir le Ht sur chacun des montants.
        /// </summary>
        private decimal _diviseurProrata;

        public CalculatriceMontantsHtSurMvtsTva(int nbMvtsTva, decimal cumulHt, decimal cumulTva, byte precision)
        {
            this._cumulHt = cumulHt;
            this._cumulTvaInitial = cumulTva;
            // With no VAT total, the net total is split evenly over the VAT lines instead of
            // prorated by tax.
            if (cumulTva == 0m)
            {
                _diviseurProrata = nbMvtsTva;
            }
            else
            {
                _diviseurProrata = cumulTva;
            }

            _repartiteur = new RepartiteurMontant(cumulHt, precision);
        }

        public decimal DonneMontantHt(decimal? montantDebitMvtTva, decimal? montantCreditMvtTva, bool existePlsMvtTva0)
        {
            decimal montantTva;

            if (_cumulTvaInitial == 0m)
            {
                if (existePlsMvtTva0)
                {
                    // With several zero-VAT lines, each line's weight is +1 or -1 by which side is
                    // filled, so opposite-side lines cancel out.
                    montantTva = (montantDebitMvtTva != null ? 1 : -1);
                }
                else
                {
                    montantTva = 1m;
                }
            }
            else
            {
                montantTva = (montantDebitMvtTva ?? 0) - (montantCreditMvtTva ?? 0);
            }

            // Example: net 1000, VAT lines 150 and 50 (total 200): the 150 line gets 150 / 200 *
            // 1000 = 750.
            var montantHt = montantTva / _diviseurProrata * _cumulHt;

            // A credit-side line reverses the sign; for nonzero VAT this adds to the
            // debit-minus-credit sign already taken.
            if (montantCreditMvtTva != null)
            {
                montantHt *= -1;
            }

            // Rounding goes through the shared distributor so the last call takes the rounding
            // remainder.
            return _repartiteur.DonneMontant(montantHt);
        }
    }
}
