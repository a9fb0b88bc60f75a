using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
	public class SituationsReceptionLookupModule : UICustomLookupModule<SituationsReceptionLookupModule, SituationEchangesPrest, SituationEchangesPrest, SituationsReceptionLookupModuleParams>
	{
		public SituationsReceptionLookupModule()
		{
			// Blocks OK while nothing is selected, so the dialog never closes with an empty
			// choice.
			this.Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
		}
		
		private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
		{
			//Vérifié qu'il n'y a pas eu de deselection de situation dans le panel des situations analytiques
			if (e.Command == UICommands.Ok && SelectedKeys.IsEmpty())
			{
				DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Listes.ExerciceLookupKind.AucunElementSelectionne"));
				e.CanExecute = false;
			}
		}

        /// <summary>
        /// The key is the situation object itself. KeyToEntity finds the matching instance again by
        /// IdFonctionnel.
        /// </summary>
        protected override SituationEchangesPrest EntityToKey(SituationEchangesPrest entity)
        {
            return entity;
        }

        /// <summary>
        /// Returns null when no situation in the parameters has the key's IdFonctionnel.
        /// </summary>
        protected override SituationEchangesPrest KeyToEntity(SituationEchangesPrest key)
        {
			//On charge la situation contenu dans les paramètres et pas dans la BDD
			return Params.Entity.ListeSituations.Where(situ=> GuidHelper.IsEqual(key.IdFonctionnel,situ.IdFonctionnel)).FirstOrDefault() as SituationEchangesPrest;
        }

        /// <summary>
        /// Returns null when ListeSituations is null. Otherwise it returns a new list, sorted with
        /// the latest DtFin first.
        /// </summary>
        protected override IEnumerable<SituationEchangesPrest> LoadEntities()
        {
			List<SituationEchangesPrest> retVal = null;
			if (base.Entity.Params.ListeSituations != null)
            {
				// Si les dates de début et de fin d'exercices ont bien été renseignées, on filtre les situations du dossier s'appliquant à ces dates
				if ((base.Entity.Params.DateDebutExercice1.HasValue && base.Entity.Params.DateFinExercice1.HasValue) || 
					(base.Entity.Params.DateDebutExercice2.HasValue && base.Entity.Params.DateFinExercice2.HasValue))
				{
					retVal = new List<SituationEchangesPrest>();

					foreach (SituationEchangesPrest situation in base.Entity.Params.ListeSituations)
					{
						if (EstDateDansFiltre(base.Entity.Params, situation))
						{
							retVal.Add(situation);
						}
					}
				}
				else
				{
					// The caller's list is not reordered here, because ToList below builds a new
					// list.
					retVal = base.Entity.Params.ListeSituations;
				}
					
				//on les met a l'envers pour que la premiere situation soit celle dont la date de fin est la plus récente
				retVal = retVal.OrderBy(p => p.DtFin).Reverse().ToList();
            }

            return retVal;
        }

        /// <summary>
        /// Revoie vrai si la situation s'applique bien au exercice choisi.
        /// </summary>
        /// <param name="situation">la situation a verifier</param>
		private static bool EstDateDansFiltre(SituationsLookupModuleParams parametre, SituationEchangesPrest situation)
        {
            bool estOk = false;

            if (parametre.DateDebutExercice1.HasValue)
            {
                if (parametre.DateFinExercice1.HasValue)
                {
                    //la situation est compris dans l'exercice1
                    estOk = DateHelper.ComparesDates(situation.DtDebut, parametre.DateDebutExercice1, DateComparisonType.DateOnly) >= 0 &&
                            DateHelper.ComparesDates(situation.DtFin, parametre.DateFinExercice1, DateComparisonType.DateOnly) <= 0;
                }
            }
            // Fiscal year 2 is tested only when the situation did not already fall inside fiscal
            // year 1.
            if (!estOk)
            {
                if (parametre.DateDebutExercice2.HasValue)
                {
                    if (parametre.DateFinExercice2.HasValue)
                    {
                        //la situation est compris dans l'exercice2
                        estOk = DateHelper.ComparesDates(situation.DtDebut, parametre.DateDebutExercice2, DateComparisonType.DateOnly) >= 0 &&
                                 DateHelper.ComparesDates(situation.DtFin, parametre.DateFinExercice2, DateComparisonType.DateOnly) <= 0;
                    }
                }
            }

            return estOk;
        }
      

        protected override void OnShowing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnShowing(e);

            // Selection is synchronized before the check below, so the initial selection applies
            // only when synchronizing left nothing selected.
            this.SynchronizeSelection();

            // A null or empty ListeSelectionInitiale leaves the selection unchanged.
            if(this.SelectedKeys.IsEmpty() && !Params.Entity.ListeSelectionInitiale.IsNullOrEmpty())
            {
                foreach (var situation in Items)
                {
                    // Matching is by IdFonctionnel, not by reference, so copies of the same
                    // situation are recognized.
                    situation.IsSelected = Params.Entity.ListeSelectionInitiale.Any(s => GuidHelper.IsEqual(s.IdFonctionnel, situation.Entity.IdFonctionnel));
                }
            }
        }
	} 
} 
