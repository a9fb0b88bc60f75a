/*
 * Shows a lookup dialog that lists a dossier's situations, meaning periods with EstSituation set,
 * keyed by Guid. LoadEntities loads the dossier's periods through PeriodeDataProvider and keeps
 * the situations whose end date falls in one of up to two date ranges from the params. It then
 * sorts them with the latest end date first. KeyToEntity reloads a single period by id. OnShowing
 * selects the items when nothing is preselected, and a preview hook on Ok blocks confirmation
 * while the selection is empty.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    public class SituationsLookupModule : UICustomLookupModule<SituationsLookupModule, Periode, Guid, SituationsLookupModuleParams>
    {
        public SituationsLookupModule()
        {
            this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        }

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            //Vérifié qu'il n'y a pas eu de deselection de situation dans le panel des situations analytiques
            if (e.Command == UICommands.Ok && SelectedKeys.IsEmpty())
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.AucunElementSelectionne"));
                // Setting CanExecute to false stops the Ok command, so the dialog cannot be
                // confirmed with no situation selected.
                e.CanExecute = false;
            }
        }

        PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                return this.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);
            }
        }

        protected override Periode KeyToEntity(Guid key)
        {
            // If the load fails or yields no value, an empty new Periode is returned instead of
            // null.
            Periode retVal = new Periode();
            BusinessResult<Periode> result = this.PeriodeDataProvider.ChargerPeriodeParId(Params.Entity.DossierId, key);
            if (CheckBusinessResult(result) && result.Value != null)
            {
                retVal = result.Value;
            }
            return retVal;
        }

        protected override IEnumerable<Periode> LoadEntities()
        {
            IEnumerable<Periode> retVal = null;

            //On charge toutes les situation d'un dosssier, case que l'on filtrera derrière
            var result = PeriodeDataProvider.ChargerListePeriode(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DomaineId, Params.Entity.DossierId, Params.Entity.EstFiltreSituAna);

            if (CheckBusinessResult(result) && result.Value != null)
            {
                // Si les dates de début et de fin d'exercices on bien été renseignées, on filtre les situations du dossier s'appliquant sur ces dates
                if ((Params.Entity.DateDebutExercice1.HasValue && Params.Entity.DateFinExercice1.HasValue) ||
                    (Params.Entity.DateDebutExercice2.HasValue && Params.Entity.DateFinExercice2.HasValue))
                {
                    // Only DtFin is tested, compared by date alone and inclusive at both bounds,
                    // so a period ending on the last day of the range is kept.
                    retVal = result.Value.Where(periode => DateHelper.IsGreaterThanOrEqualTo(periode.DtFin, Params.Entity.DateDebutExercice1, DateComparisonType.DateOnly) &&
                                                           DateHelper.IsLessThanOrEqualTo(periode.DtFin, Params.Entity.DateFinExercice1, DateComparisonType.DateOnly) && periode.EstSituation);

                    if(Params.Entity.DateDebutExercice2.HasValue)
                    {
                        if (Params.Entity.DateFinExercice2.HasValue)
                        {
                            // The second range's matches are appended only when both of its bounds
                            // are set.
                            retVal = retVal.Concat(result.Value.Where(periode => DateHelper.IsGreaterThanOrEqualTo(periode.DtFin, Params.Entity.DateDebutExercice2, DateComparisonType.DateOnly) &&
                                                                                 DateHelper.IsLessThanOrEqualTo(periode.DtFin, Params.Entity.DateFinExercice2, DateComparisonType.DateOnly) && periode.EstSituation));
                        }
                    }
                }
                else
                {
                    // Without a complete date range, every situation of the dossier is listed.
                    retVal = result.Value.Where(periode => periode.EstSituation);
                }

                //on inverse le trie, pour que la derniere periode ayant recu des saisies soit sélectionnée
                retVal = retVal.OrderBy(p => p.DtFin).Reverse();
            }

            // Stays null when the load fails or returns no value.
            return retVal;
        }
       
        protected override void OnShowing(CancelEventArgs e)
        {
            base.OnShowing(e);

            //Quand on est pas en multi-choix, on selectionne la premiere situation
            if (SelectedKeys.IsEmpty())
            {
                // Marks every item as selected, walking from the last item to the first.
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    Items[i].IsSelected = true;
                }
            }
        }
    }
}
