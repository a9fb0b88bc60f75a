/*
 * Adjusts the accessibility configuration that PreferenceRulesBase builds for each PrefContrat
 * value. The single override asks the base class for its configuration first, then edits it for
 * two listed groups of preferences. Both groups get ValeurActivation set to true. Only the first
 * group also gets ValeurParDefautSiNonActif set to false. Any preference that is not listed is
 * returned exactly as the base class built it.
 */
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Gère les exceptions de paramétrage des préférences contrats
    /// </summary>
    public class ContratPrefRules : PreferenceRulesBase<PrefContrat>
    {
        /// <summary>
        /// Called through the base class with one preference value. The configuration object it
        /// returns is changed in place for the listed cases.
        /// </summary>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(PrefContrat preferenceEnum)
        {
            // Starting from the base result keeps every setting the switch does not touch, so only
            // the fields assigned below differ from the base.
            PreferenceConfigAccessibilite preferenceConfigAccessibilite = base.ObtenirConfigAccessibilitePreference(preferenceEnum);

            switch (preferenceEnum)
            {
                // Cumulative parity, yield and depreciation preferences: ValeurActivation becomes
                // true and ValeurParDefautSiNonActif becomes false.
                case PrefContrat.PrefContrat_CumulParite_Origine:
                case PrefContrat.PrefContrat_CumulParite_Devise:
                case PrefContrat.PrefContrat_CumulParite_Caution:
                case PrefContrat.PrefContrat_CumulParite_Revision:
                case PrefContrat.PrefContrat_CumulRentabiliteDevise_Tx:
                case PrefContrat.PrefContrat_CumulRentabiliteDevise_TotalTHT:
                case PrefContrat.PrefContrat_CumulRentabiliteDevise_TotalTTC:
                case PrefContrat.PrefContrat_CumulAmortissementDevise:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    preferenceConfigAccessibilite.ValeurParDefautSiNonActif = false;
                    break;
                // Second group: only ValeurActivation is forced to true, and
                // ValeurParDefautSiNonActif keeps whatever value the base configuration held.
                case PrefContrat.PrefContrat_SaisieSEQuantiteArrondieNbEcheances:
                case PrefContrat.PrefContrat_SaisieSEQuantiteArrondieParPaliers:
                case PrefContrat.PrefContrat_AffichercolonneDevise:
                case PrefContrat.PrefContrat_AffichercolonnePariteOrigine:
                case PrefContrat.PrefContrat_AppliquerAutomatiquementParite:
                case PrefContrat.PrefContrat_RepercuterParite:
                case PrefContrat.PrefContrat_AppliquerRevision:
                case PrefContrat.PrefContrat_CumulRentabiliteDevise_CoefRevenu:
                case PrefContrat.PrefContrat_CumulRentabiliteDevise_CoefRendement:
                case PrefContrat.PrefContrat_CumulAmortissementDevise_Duree:
                case PrefContrat.PrefContrat_CumulAmortissementDevise_Cumul:
                case PrefContrat.PrefContrat_CumulAmortissementDevise_AnnuiteNette:
                case PrefContrat.PrefContrat_RepartirCumulRedevbaseSurRedevFacture:
                case PrefContrat.PrefContrat_EnregistrerDateDebutExecutionPourRevision:
                case PrefContrat.PrefContrat_StockagePrecisionQuantiteSE:
                case PrefContrat.PrefContrat_SaisieSaisirQuantiteManuellement:
                case PrefContrat.PrefContrat_RepercuterTxQteFactureSurSE:
                case PrefContrat.PrefContrat_SaisieDevLibelle_Devise:
                case PrefContrat.PrefContrat_SaisieDevLibelle_Origine:
                case PrefContrat.PrefContrat_SaisieDevLibelle_NatureContrat:
                case PrefContrat.PrefContrat_SaisieDevLibelle_Exploitation:
                case PrefContrat.PrefContrat_SaisieDevLibelle_Article:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    break;
            }
            // A preference with no matching case skips the switch, so the object comes back with
            // the base settings unchanged.
            return preferenceConfigAccessibilite;
        }
    }


}
