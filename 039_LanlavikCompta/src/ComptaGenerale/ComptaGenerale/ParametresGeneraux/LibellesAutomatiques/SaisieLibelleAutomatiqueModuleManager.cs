/*
 * Routes the list's append command. For the recognition-label settings module, it validates and
 * commits the current row, then opens a creation dialog in criteria mode for the current folder's
 * default exercice. The dialog receives AjoutLibelle as a callback, which puts the created label
 * into the same list. Any other module uses the default append.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
	public class SaisieLibelleAutomatiqueModuleManager : UIListModuleManager
	{
		protected override bool OnAppendExecuted(Lanlavik.Windows.Data.ExecutedEventArgs e)
		{
			if (this.UIModule is SaisieParametrageLibelleReconnaissanceModule module)
			{
				// An invalid current row stops here; returning true marks the command handled, so
				// no dialog opens and the default append does not run.
				if (module.CurrentItems.CurrentItem != null && !module.CurrentItems.CurrentItem.Validate(CultureInfo.CurrentCulture))
                    return true;

                if (module.CurrentItems.CurrentItem != null)
                    module.CurrentItems.CurrentItem.EndEdit();

                ParamCreationLibelleAutomatiqueUI paramCreationBE = new ParamCreationLibelleAutomatiqueUI();
                paramCreationBE.parentModule = module;
                paramCreationBE.ModeUtilisationForm = ModeCreationLibelleAutomatique.ParametrageCritere;
                paramCreationBE.LibelleAutomatique = null;
                paramCreationBE.ExerciceId = module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                // The dialog calls back through this handler to push the created label into this
                // manager's list.
                paramCreationBE.UpdateDataHandler = this.AjoutLibelle;

                UIFormProxy<CreationLibelleAutomatiqueFormProxy>.ShowDialogCommand.Execute(paramCreationBE);
            }
			else
			{
				base.AppendExecutedDefault(e.Parameter);
			}

			return true;
		}

        public BusinessResult AjoutLibelle(LibelleAutomatique libelle)
        {
            if (this.UIModule is SaisieParametrageLibelleReconnaissanceModule module)
            {
                LibelleAutomatiqueView libelleUI;
                // With a selection in a non-empty list, the new row goes in at the current
                // position; otherwise it is added at the end.
                if (!module.CurrentItems.IsEmpty && module.CurrentItems.SelectedItems.Count > 0)
                {
                    libelleUI = module.CurrentItems.Insert(module.CurrentItems.CurrentPosition);
                }
                else
                {
                    libelleUI = module.CurrentItems.Add();
                }

                if (libelleUI != null)
                {
                    // The Id is set on both the view and its entity before SetValues copies the
                    // label's other values.
                    libelleUI.Id = libelle.Id;
                    libelleUI.Entity.Id = libelle.Id;
                    libelleUI.SetValues(libelle, true);

                    libelleUI.IsSelected = true;

                    // EndEdit runs only when the row validates, so an invalid row stays in edit
                    // mode.
                    if (libelleUI.Validate(CultureInfo.CurrentUICulture))
                        libelleUI.EndEdit();
                }
            }

            // An empty BusinessResult is returned in every case, including when no row was added.
            return new BusinessResult();
        }
    }
}
