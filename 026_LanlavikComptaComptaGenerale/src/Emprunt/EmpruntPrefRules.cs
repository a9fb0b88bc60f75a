/*
 * Adjusts the accessibility settings that the shared preference rules base gives each loan
 * preference. The single override first asks the base class for its default configuration. A
 * switch then overwrites some of its fields according to the preference's group and returns that
 * same object. Preferences not named in the switch come back exactly as the base built them.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public class EmpruntPrefRules : PreferenceRulesBase<PrefEmprunt>
    {
        /// <summary>
        /// Called with one PrefEmprunt value at a time; any field a case does not set keeps the
        /// value the base produced.
        /// </summary>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(PrefEmprunt preferenceEnum)
        {
            // Starting from the base result, rather than a new object, keeps every setting that
            // the switch leaves alone.
            PreferenceConfigAccessibilite preferenceConfigAccessibilite = base.ObtenirConfigAccessibilitePreference(preferenceEnum);

            switch (preferenceEnum)
            {
                // The three cases here and the grouped case below all set the same two values:
                // activation true, and false as the value used when the preference is not active.
                case PrefEmprunt.ModifieExerciceCreationClos:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    preferenceConfigAccessibilite.ValeurParDefautSiNonActif = false;
                    break;
                case PrefEmprunt.ModifieExerciceMoulinetteClos:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    preferenceConfigAccessibilite.ValeurParDefautSiNonActif = false;
                    break;
                case PrefEmprunt.SupprimeExerciceCreationClos:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    preferenceConfigAccessibilite.ValeurParDefautSiNonActif = false;
                    break;
                case PrefEmprunt.ModifieEmpruntVise:
                case PrefEmprunt.SupprimeEmpruntVise:
                case PrefEmprunt.ModifieTauxEcheanceVerrouillee:
                case PrefEmprunt.ModifieEcheancierEcheanceVerrouillee:
                case PrefEmprunt.ModifieDescriptionExerciceClos:
                case PrefEmprunt.ModifieCompteExerciceClos:
                case PrefEmprunt.ModifieDeblocageExerciceClos:
                case PrefEmprunt.SupprimeDeblocageExerciceClos:
                case PrefEmprunt.SupprimeExerciceMoulinetteClos:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    preferenceConfigAccessibilite.ValeurParDefautSiNonActif = false;
                    break;
                // Entry generation and acceptance-outside-carry-forward preferences only get
                // activation set to true, so ValeurParDefautSiNonActif stays as the base set it,
                // unlike in the groups above.
                case PrefEmprunt.GenereEcrNouveauCapital:
                case PrefEmprunt.GenereEcrNouveauInterets:
                case PrefEmprunt.GenereEcrNouveauAssurances:
                case PrefEmprunt.GenereEcrNouveauAutresFrais:
                case PrefEmprunt.GenereEcrReglementCapital:
                case PrefEmprunt.GenereEcrReglementInterets:
                case PrefEmprunt.GenereEcrReglementAssurances:
                case PrefEmprunt.GenereEcrReglementAutresFrais:
                case PrefEmprunt.ModifieAccptEcrNouveauCapitalHorsReport:
                case PrefEmprunt.ModifieAccptEcrNouveauInteretsHorsReport:
                case PrefEmprunt.ModifieAccptEcrNouveauAssurancesHorsReport:
                case PrefEmprunt.ModifieAccptEcrNouveauAutresFraisHorsReport:
                case PrefEmprunt.ModifieAccptEcrReglementCapitalHorsReport:
                case PrefEmprunt.ModifieAccptEcrReglementInteretsHorsReport:
                case PrefEmprunt.ModifieAccptEcrReglementAssurancesHorsReport:
                case PrefEmprunt.ModifieAccptEcrReglementAutresFraisHorsReport:
                case PrefEmprunt.GenereEcrDeblocageCapital:
                case PrefEmprunt.ModifieAccptEcrDeblocageCapitalHorsReport:
                case PrefEmprunt.GenereEcrRemboursementAnticipe:
                case PrefEmprunt.ModifieAccptEcrRemboursementAnticipeHorsReport:
                case PrefEmprunt.GenereEcrInteretsCourus:
                case PrefEmprunt.ModifieAccptEcrInteretsCourusHorsReport:
                case PrefEmprunt.GenereEcrChargesConstateesAvance:
                case PrefEmprunt.ModifieAccptEcrChargesConstateesAvanceHorsReport:
                    preferenceConfigAccessibilite.ValeurActivation = true;
                    break;
                // For the three journal preferences, the deactivation value is cleared to null.
                // The paired flag marks null as an accepted deactivation value.
                case PrefEmprunt.JournalEcrNouveau:
                case PrefEmprunt.JournalEcrReglement:
                case PrefEmprunt.JournalEcrDeblocage:
                    preferenceConfigAccessibilite.ValeurDesactivation = null;
                    preferenceConfigAccessibilite.EstValeurDesactivationNullValide = true;
                    break;
            }
            // The returned object is the one the base created, with the changes above applied in
            // place.
            return preferenceConfigAccessibilite;
        }
    }
}
