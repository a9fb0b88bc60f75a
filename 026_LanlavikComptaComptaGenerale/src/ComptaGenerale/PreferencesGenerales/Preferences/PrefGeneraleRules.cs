using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
	/// <summary>
	/// Regles associées aux préférences générales
	/// </summary>
	public class PrefGeneraleRules : Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceRulesBase<TypeParametragePrefGenerale>
	{
		/// <summary>
		/// Méthode renvoyant la configuration d'accessibilité d'une préférence générale
		/// </summary>
		/// <param name="preferenceEnum">Enumeration de la préférence générale recherchée.</param>
		/// <returns>La configuration d'accessibilité de la préférence.</returns>
		protected override Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(Enumerations.TypeParametragePrefGenerale preferenceEnum)
		{
			// Only delegates to the base class, giving this class a point at which to specialise
			// accessibility per general preference.
			return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
		}
	}
}
