namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Preferences;

	/// <summary>
	/// Règles pour les préférences analytiques
	/// </summary>
	public class AnalytiquePrefRules : PreferenceRulesBase<TypePrefAnalytique>
	{
		/// <summary>
		/// Calcul la configuration d'accessibilité de la préférence
		/// </summary>
		/// <param name="preferenceEnum">Préférence</param>
		protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypePrefAnalytique preferenceEnum)
		{
			// Defers entirely to the base class; there are no analytics-specific accessibility
			// rules.
			return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
		}
	}
}
