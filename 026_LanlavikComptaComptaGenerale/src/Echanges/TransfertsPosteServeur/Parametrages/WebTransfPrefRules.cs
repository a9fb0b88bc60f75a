/*
 * Supplies the accessibility configuration and the validation rules for the web transfer
 * preferences, which form a chain. Actif decides whether TypeDestinataire is required, and the
 * chosen recipient type decides whether PlanificationTransfert or PlanifierHeure is required. The
 * accessibility override starts from the base configuration and changes only those three
 * preferences. Controler reads every preference at one level, takes each controlling preference as
 * the first match in the same list, and gathers all errors in one result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Règles métiers associées à l'ensemble des préférences de l'enum <code>PrefWebTranfert</code>
    /// </summary>
    public class WebTransfPrefRules : PreferenceRulesBase<PrefWebTranfert>
    {
        /// <inheritdoc />
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(PrefWebTranfert preferenceEnum)
        {
            // Unlisted preferences keep the base configuration; the two planning preferences get
            // only an activation value, so their fallback stays as the base set it.
            PreferenceConfigAccessibilite configTemp = base.ObtenirConfigAccessibilitePreference(preferenceEnum);
            switch (preferenceEnum)
            {
                case PrefWebTranfert.TypeDestinataire:
                    configTemp.ValeurActivation = true;
                    // TypeDestinataire is given true as its activation value and reads as
                    // AucunDestinataire when not active.
                    configTemp.ValeurParDefautSiNonActif = TypeDestinataireTransfert.AucunDestinataire;
                    break;
                case PrefWebTranfert.PlanificationTransfert:
                    configTemp.ValeurActivation = TypeDestinataireTransfert.ServeurCommun;                    
                    break;
                case PrefWebTranfert.PlanifierHeure:
                    configTemp.ValeurActivation = TypeDestinataireTransfert.CentraleAbonnement;
                    break;
            }
            return configTemp;
        }

        /// <inheritdoc />
        public static BusinessResult Controler(IEnumerable<PreferenceCompta<PrefWebTranfert>> listePreferencesCompta, TypeNiveauPreference niveauPreference)
        {
            BusinessResult resultControleTemp = new BusinessResult();
            foreach (PreferenceCompta<PrefWebTranfert> preferenceTemp in listePreferencesCompta)
            {
                object preferenceValeurNiveau = RecupererPreferenceValeurParNiveau(preferenceTemp, niveauPreference);
                object masqueValeurNiveau = null;
                switch (preferenceTemp.EnumIdentifiant)
                {
                    case PrefWebTranfert.TypeDestinataire:
                        // TypeDestinataire is required only when Actif exists at that level and is
                        // true; the value is cast to bool, so Actif is expected to hold a boolean.
                        masqueValeurNiveau = RecupererPreferenceValeurParNiveau(listePreferencesCompta.Where(p => p.EnumIdentifiant == PrefWebTranfert.Actif).FirstOrDefault(), niveauPreference);
                        if (masqueValeurNiveau != null && (bool)masqueValeurNiveau && preferenceValeurNiveau == null)
                        {
                            resultControleTemp.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.TypeDestinataireObligatoire");
                        }
                        break;
                    case PrefWebTranfert.PlanificationTransfert:
                        // Recipient checks use equality, not flags: PlanificationTransfert is
                        // required only when the recipient is exactly ServeurCommun, and
                        // PlanifierHeure below only when it is CentraleAbonnement.
                        masqueValeurNiveau = RecupererPreferenceValeurParNiveau(listePreferencesCompta.Where(p => p.EnumIdentifiant == PrefWebTranfert.TypeDestinataire).FirstOrDefault(), niveauPreference);
                        // Only a null value counts as missing here; an empty value of any kind
                        // passes.
                        if (masqueValeurNiveau != null && (TypeDestinataireTransfert)masqueValeurNiveau == TypeDestinataireTransfert.ServeurCommun && preferenceValeurNiveau == null)
                        {
                            // This error is tied through the lambda to the ValeurEsclave value of
                            // the checked preference, whereas the other two checks add an error
                            // without a target.
                            resultControleTemp.AddError<object>(() => preferenceTemp.ValeurEsclave.Valeur, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.DestinataireObligatoire");
                        }
                        break;
                    case PrefWebTranfert.PlanifierHeure:
                        masqueValeurNiveau = RecupererPreferenceValeurParNiveau(listePreferencesCompta.Where(p => p.EnumIdentifiant == PrefWebTranfert.TypeDestinataire).FirstOrDefault(), niveauPreference);
                        if (masqueValeurNiveau != null && (TypeDestinataireTransfert)masqueValeurNiveau == TypeDestinataireTransfert.CentraleAbonnement && preferenceValeurNiveau == null)
                        {
                            resultControleTemp.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Common.PreferenceErrors.DestinataireObligatoire");
                        }
                        break;
                }
            }

            return resultControleTemp;
        }

        /// <summary>
        /// Same level selection as in the poste/serveur rules: any other level gives null, and then
        /// no rule in Controler reports an error.
        /// </summary>
        private static object RecupererPreferenceValeurParNiveau(PreferenceCompta<PrefWebTranfert> preference, TypeNiveauPreference niveauPreference)
        {
            object valeurNiveau = null;
            switch (niveauPreference)
            {
                case TypeNiveauPreference.Esclave:
                    valeurNiveau = preference.ValeurEsclave.Valeur;
                    break;
                case TypeNiveauPreference.Maitre:
                    valeurNiveau = preference.ValeurMaitre.Valeur;
                    break;
                case TypeNiveauPreference.Standard:
                    valeurNiveau = preference.ValeurStandard.Valeur;
                    break;
            }
            return valeurNiveau;
        }
    }
}
