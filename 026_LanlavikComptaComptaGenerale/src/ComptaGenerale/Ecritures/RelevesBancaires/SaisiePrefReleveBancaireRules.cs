using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Classe de règles associée à la préférence SaisiePrefReleveBancaire
    /// </summary>
    public class SaisiePrefReleveBancaireRules : PreferenceRulesBase<TypeSaisiePrefReleveBancaire>
    {
        /// <summary>
        /// Méthode permettant d'obtenir la configuration d'accessibilité d'une préférence à partir de son énumération
        /// </summary>
        /// <param name="preferenceEnum">Enumération de la préférence</param>
        /// <returns>La configuration d'accessibilité associée (null si aucune n'existe)</returns>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeSaisiePrefReleveBancaire preferenceEnum)
        {
            // The base configuration is taken first and only two preferences have their values
            // overridden; every other preference keeps what the base returns unchanged.
            PreferenceConfigAccessibilite configAccesibilite = base.ObtenirConfigAccessibilitePreference(preferenceEnum);

            switch (preferenceEnum)
            {
                case TypeSaisiePrefReleveBancaire.CodeModePaiement:
                    // Code mode paiement is enabled by default, and an empty string is the value
                    // used when it is not active.
                    configAccesibilite.ValeurActivation = true;
                    configAccesibilite.ValeurParDefautSiNonActif = string.Empty;
                    break;
                case TypeSaisiePrefReleveBancaire.APIBanqueFluxTemps:
                    // APIBanqueFluxTemps is enabled by default, with null rather than an empty
                    // string as its inactive value.
                    configAccesibilite.ValeurActivation = true;
                    configAccesibilite.ValeurParDefautSiNonActif = null;
                    break;
            }

            return configAccesibilite;
        }
    }
}
