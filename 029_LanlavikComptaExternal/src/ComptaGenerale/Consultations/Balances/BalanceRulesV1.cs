namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Règles de calcul des montants des lignes de balance externes
    /// </summary>
    public static class BalanceRulesV1
    {
        /// <summary>
        /// Montant d'une ligne : le montant hors à-nouveaux, augmenté du montant des à-nouveaux sauf s'ils sont exclus.
        /// </summary>
        /// <param name="montantHorsAN">Montant hors à-nouveaux</param>
        /// <param name="montantAN">Montant des à-nouveaux</param>
        /// <param name="estSoldeANouveauExclus">Les à-nouveaux sont exclus</param>
        /// <returns>Le montant</returns>
        public static decimal MontantEtANExclus(decimal montantHorsAN, decimal montantAN, bool estSoldeANouveauExclus)
        {
            return estSoldeANouveauExclus ? montantHorsAN : montantHorsAN + montantAN;
        }

        /// <summary>
        /// Le montant, ou null s'il est nul.
        /// </summary>
        /// <param name="montant">Le montant</param>
        /// <returns>Le montant, null pour zéro</returns>
        public static decimal? ValeurOuNullSiEgalZero(decimal montant)
        {
            return montant == decimal.Zero ? (decimal?)null : montant;
        }
    }
}
