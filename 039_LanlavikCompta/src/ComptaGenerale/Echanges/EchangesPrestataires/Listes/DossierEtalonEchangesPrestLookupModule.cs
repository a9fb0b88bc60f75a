using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Listes
{
    /// <summary>
    /// Module de saisie du dossier etalon pour la reception et pour l'envoi des écritures.
    /// </summary>
    public class DossierEtalonEchangesPrestLookupModule : UICustomLookupModule<DossierEtalonEchangesPrestLookupModule, DossierEtalon, Guid, DossierEtalonEchangesPrestLookupParam>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public DossierEtalonEchangesPrestLookupModule()
        {
            // Subscribed once in the constructor so that every OK command goes through the
            // selection check below.
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        }

        /// <summary>
        /// Méthode exécutée avant l'exécution d'une commande.
        /// On vérifie que si la commande OK est execute, la liste des dossier etalon est renseignée.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'évènement.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Blocks OK only when there is something to pick and nothing is picked. With no items
            // at all, OK goes through with an empty selection.
            if (e.Command == UICommands.Ok)
            {
                if (this.Items != null && this.Items.HasElement() && this.SelectedKeys.IsEmpty())
                {
                    Lanlavik.Windows.DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.SelectionDossierEtalon"));
                    // Setting CanExecute to false cancels the command, so the screen stays open
                    // after the warning.
                    e.CanExecute = false;
                }
            }
        }

        /// <summary>
        /// Méthode permettant de transformer une vue en string.
        /// </summary>
        /// <param name="view">La vue DossierEtalon.</param>
        /// <returns>Le code du dossier étalon.</returns>
        protected override string ViewToText(EntityViewBase<DossierEtalon> view)
        {
            return view.Entity.Code;
        }

        /// <summary>
        /// Méthode permettant de transformer une clef en objet entity.
        /// </summary>
        /// <param name="key">La clef id du dossier etalon.</param>
        /// <returns>Le dossier etalon.</returns>
        protected override DossierEtalon KeyToEntity(Guid key)
        {
            // The result is checked before Value is read, so a failed load surfaces its errors
            // instead of returning a partial entity.
            BusinessResult<DossierEtalon> result = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerDossierEtalon(key);
            this.CheckBusinessResult(result);

            return result.Value;
        }

        /// <summary>
        /// Méthode permettant de transformer un objet en clef.
        /// </summary>
        /// <param name="entity">Le dossier etalon.</param>
        /// <returns>La clef id du dossier etalon.</returns>
        protected override Guid EntityToKey(DossierEtalon entity)
        {
            return entity.Id;
        }

        /// <summary>
        /// Méthode permettant de charger les enregistrements.
        /// </summary>
        /// <returns>La liste des dossiers etalons chargées.</returns>
        protected override IEnumerable<DossierEtalon> LoadEntities()
        {
            List<DossierEtalon> listeDossierEtalonAAfficher = new List<DossierEtalon>();

            BusinessResult<List<DossierEtalon>> result = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
            // With no current dossier id, a failed load or no reference files, the list stays
            // empty.
            if (result.IsSuccess && result.Value != null && result.Value.HasElement() && !GuidHelper.IsNullOrEmpty(this.Params.Entity.DossierCourantId))
            {
                BusinessResult<Dossier> dossierCourantBusinessResult = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(this.Params.Entity.DossierCourantId);
                // The current-dossier errors are merged so that the single check below reports
                // both loads.
                result.Merge(dossierCourantBusinessResult);

                if (dossierCourantBusinessResult.IsSuccess)
                {
                    if (dossierCourantBusinessResult.Value != null && dossierCourantBusinessResult.Value.ListeLienDossierEtalon != null && dossierCourantBusinessResult.Value.ListeLienDossierEtalon.HasElement())
                    {
                        EnvoiEchangePrestUIRules envoiEchangesPrestUiRules = new EnvoiEchangePrestUIRules();

                        foreach (DossierEtalon dossierEtalon in result.Value)
                        {
                            // A reference file is kept only if it is linked to the current dossier
                            // and EstDossierEtalonSauvegarde accepts its code. Files that only
                            // pass one of the two tests are left out.
                            if (dossierCourantBusinessResult.Value.ListeLienDossierEtalon.Exists(l => GuidHelper.IsEqual(l.DossierEtalonId, dossierEtalon.Id)) && envoiEchangesPrestUiRules.EstDossierEtalonSauvegarde(dossierEtalon.Code))
                            {
                                listeDossierEtalonAAfficher.Add(dossierEtalon);
                            }
                        }
                    }
                }
            }

            // Runs on every path, including the empty ones, so load errors are reported even when
            // nothing is shown.
            CheckBusinessResult(result);

            return listeDossierEtalonAAfficher;
        }

        /// <summary>
        /// On selectionne la liste de tous les elements, si dans le module yaucun element sélectionné.
        /// </summary>
        /// <param name="e">Les arguments de l'évènement.</param>
        protected override void OnShowing(System.ComponentModel.CancelEventArgs e)
        {
            // The base call runs first so that Items and SelectedKeys are in place before the
            // default selection is applied.
            base.OnShowing(e);
            // When nothing is preselected, every listed file is selected by default. An existing
            // selection is left untouched.
            if (this.SelectedKeys.IsEmpty())
            {
                foreach (EntityViewBase<DossierEtalon> item in this.Items)
                {
                    item.IsSelected = true;
                }
            }
        }
    }
}
