namespace Lanlavik.CFGIP.General.Production
{
	/// <summary>
	/// Fonctions de calcul de prix partageables entre client et serveur
	/// </summary>
	public static class CalculsPrixRules
	{
		/// <summary>
		/// Calcul du montant HT.
		/// </summary>
		/// <param name="prixUnitaireHT">Le prix unitaire HT.</param>
		/// <param name="quantite">La quantité.</param>
		/// <returns>Le montant HT calculé.</returns>
		public static decimal CalculeMontantHT(decimal prixUnitaireHT, decimal quantite)
		{
			return prixUnitaireHT * quantite;
		}

		/// <summary>
		/// Calcul du montant TVA.
		/// </summary>
		/// <param name="montantHT">Le montant HT.</param>
		/// <param name="tauxTVA">Le taux de la TVA.</param>
		/// <returns>Le montant TVA.</returns>
		public static decimal CalculeMontantTVA(decimal montantHT, decimal tauxTVA)
		{
			// The rate is a percentage: 200 at rate 20 gives 200 × 0.20 = 40. No rounding is
			// applied, so callers round to currency precision.
			return montantHT * (tauxTVA / 100);
		}

		/// <summary>
		/// Calcul du montant TTC.
		/// </summary>
		/// <param name="montantHT">Le montant HT.</param>
		/// <param name="montantTVA">Le montant TVA.</param>
		/// <returns>Le montant TTC.</returns>
		public static decimal CalculeMontantTTC(decimal montantHT, decimal montantTVA)
		{
			return montantHT + montantTVA;
		}

		/// <summary>
		/// Calcul du prix unitaire
		/// </summary>
		/// <param name="montant">Le montant</param>
		/// <param name="quantite">La quantité</param>
		/// <returns>Le prix unitaire null si la quantité est égale à 0.</returns>
		public static decimal? CalculePrixUnitaire(decimal montant, decimal quantite)
		{
			// Zero quantity gives null instead of throwing a division error: 50 / 4 = 12.5, while
			// 50 / 0 gives null.
			return quantite == 0 ? (decimal?)null : montant / quantite;
		}

		/// <summary>
		/// Méthode de calcul du montant proratisé.
		/// </summary>
		/// <param name="montant">Le montant à proratiser.</param>
		/// <param name="taux">Le taux de proratisation.</param>
		/// <returns>Le montant calculé.</returns>
		public static decimal ProratiseMontant(decimal montant, decimal taux)
		{
			// The rate is a percentage: 300 at rate 25 gives 75, with no rounding.
			return montant * (taux / 100);
		}

		/// <summary>
		/// Méthode de calcul du taux de proratisation.
		/// </summary>
		/// <param name="montantUnitaire">Montant unitaire.</param>
		/// <param name="montantTotal">Montant total.</param>
		/// <returns>Le taux de prorata calculé. null si le montant total est à 0.</returns>
		public static decimal? CalculeTauxProrata(decimal montantUnitaire, decimal montantTotal)
		{
			// Result is a percentage, the inverse of the prorata method above: 30 of 120 gives 25.
			// A zero total gives null instead of a division error.
			return montantTotal == 0 ? (decimal?)null : (montantUnitaire / montantTotal) * 100;
		}
	}
}
