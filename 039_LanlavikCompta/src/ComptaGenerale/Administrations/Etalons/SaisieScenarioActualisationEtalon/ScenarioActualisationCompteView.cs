using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
    [EntityView(ScenarioActualisationCompte.EntityDescription)]
    public partial class ScenarioActualisationCompteView
    {
        #region Constructeur
        /// <summary>
        /// Both bound lookups share one Initialize handler so start and end accounts are searched
        /// with the same folder, domain and fiscal year filters.
        /// </summary>
        public ScenarioActualisationCompteView()
        {
            CompteIntervalleLookupModule.LookupEvents[CompteDebutProperty].Initialize += ScenarioActualisationCompteView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteFinProperty].Initialize += ScenarioActualisationCompteView_Initialize;
            CompteDebutProperty.Changing += CompteDebutProperty_Changing;
            CompteFinProperty.Changing += CompteFinProperty_Changing;
        }
        #endregion

        #region Methodes privées


        #region Changing

        /// <summary>
        /// Evènement de changement de la propriété compte début
        /// </summary>
        /// <param name="sender">L'expéditeur</param>
        /// <param name="e">Les arguments de l'évènement</param>
        private void CompteDebutProperty_Changing(object sender,
            Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ScenarioActualisationCompte, ScenarioActualisationCompteView, string> e)
        {
            // Si la valeur est nulle ou vide, il n'y a pas à alimenter automatiquement le compte fin.
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                // Si le compte début saisi est différent du compte fin, il faut alimenter automatiquement le 
                // compte fin en remplacant les zéros à la fin du compte début par des 9 
                if (string.IsNullOrEmpty(CompteFin)
                    || !CompteRules.EstCompteDebutInfCompteFin(e.ProposedValue, CompteFin))
                {
                    // Builds the end account from the start account by turning its trailing zeros
                    // into nines, e.g. "411000" gives "411999" and "401" stays "401"; this runs
                    // only when the end account is empty or no longer above the start.
                    string complement = string.Empty;

                    // Walks back from the last character while it is "0"; if every character is
                    // zero the index ends at -1 and the result is all nines, e.g. "000" gives
                    // "999".
                    int indiceCaractereDernierDifferentdeZero = e.ProposedValue.Length - 1;
                    for (
                        ; indiceCaractereDernierDifferentdeZero >= 0
                        && string.Equals(e.ProposedValue.Substring(indiceCaractereDernierDifferentdeZero, 1), "0",
                            StringComparison.Ordinal);
                        indiceCaractereDernierDifferentdeZero--)
                    {
                        complement = "9" + complement;
                    }
                    // Skipped when the whole value was zeros, since there is no prefix left to
                    // keep.
                    if (indiceCaractereDernierDifferentdeZero >= 0)
                    {
                        complement = e.ProposedValue.Substring(0, indiceCaractereDernierDifferentdeZero + 1) + complement;
                    }

                    // Assigned before the consistency check below, so that check sees the
                    // generated end account.
                    CompteFin = complement;
                }
            }

            // Si les deux bornes sont renseignées, controle de la cohérence
            if (!string.IsNullOrEmpty(CompteFin) && !string.IsNullOrEmpty(e.ProposedValue))
            {
                // The check result is merged into the change event, so an inconsistent range is
                // reported on the start field itself.
                e.BusinessResult.Merge(ScenarioActualisationRules.ControlerCompteDebutInfCompteFin(e.ProposedValue, CompteFin));
            }
        }

        /// <summary>
        /// Evènement de changement de la propriété compte fin
        /// </summary>
        /// <param name="sender">L'expéditeur</param>
        /// <param name="e">Les arguments de l'évènement</param>
        private void CompteFinProperty_Changing(object sender,
            Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ScenarioActualisationCompte, ScenarioActualisationCompteView, string> e)
        {
            // Si les deux bornes sont renseignées, controle de la cohérence
            if (!string.IsNullOrEmpty(e.ProposedValue) && !string.IsNullOrEmpty(CompteDebut))
            {
                // Same rule as on the start field, with the arguments in start-then-end order.
                e.BusinessResult.Merge(ScenarioActualisationRules.ControlerCompteDebutInfCompteFin(CompteDebut,
                    e.ProposedValue));
            }
        }

        #endregion

        #endregion

        #region Evénements

        /// <summary>
        /// Evenement initialize pour les propriétes CompteDebut et CompteFin
        /// </summary>
        /// <param name="sender">L'expéditeur</param>
        /// <param name="e">Les arguments de l'évènement</param>
        private void ScenarioActualisationCompteView_Initialize(object sender,
            InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The casts assume the owning module implements
            // IScenarioActualisationEtalonModuleBase; otherwise these lines throw a
            // NullReferenceException.
            e.Params.Filtres.FiltreCompte.DossierId = (Module as IScenarioActualisationEtalonModuleBase).DossierId;
            e.Params.Filtres.FiltreCompte.DomaineId = (Module as IScenarioActualisationEtalonModuleBase).DomaineId;
            Administrations.Dossiers.Dossier dossier = (Module as IScenarioActualisationEtalonModuleBase).DossierCourant;
            // The folder's default entry year wins; the latest fiscal year is loaded only when
            // there is no current folder or it has no default year.
            if ((dossier != null) && dossier.ExoDefaultSaisieId.HasValue)
            {
                e.Params.Filtres.FiltreCompte.ExerciceId = dossier.ExoDefaultSaisieId.Value;
            }
            else
            {
                BusinessResult<Periodes.Exercices.Exercice> resultatExercice = Module.InstanceFor<Periodes.Exercices.ExerciceDataProvider>
                    (Periodes.Exercices.ExerciceDataProvider.Description).
                    ChargerDernierExercice(e.Params.Filtres.FiltreCompte.DossierId);
                // When the load fails or returns no year, ExerciceId is left as it was.
                if (CheckBusinessResult(resultatExercice) && resultatExercice.Value != null)
                {
                    e.Params.Filtres.FiltreCompte.ExerciceId = resultatExercice.Value.Id;
                }
            }
           
            // Accounts that do not exist may be typed in a range bound, but the lookup must never
            // create one, and both bounds may stay empty.
            e.Params.AutoriseSaisieInexistant = true;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseCreationManuelle = false;
            e.Params.EstCompteObligatoire = false;
        }

        #endregion
    }
}
