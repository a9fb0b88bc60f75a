/*
 * Governs the delete and append commands of the ConsultationFormeModule list screen and carries
 * out appends itself. Delete is allowed only when the current item's PerimetreId passes
 * Module.EstProprietaireForme. For a ParamFormeView selection, every selected item's PerimetreId
 * must also pass that check. Append on a ParamFormeView list first runs EnregistrerAvantCommande
 * to settle pending edits, then builds a new Forme in a modal, adds it to CurrentItems and saves.
 * Append on a VersionFormeView list adds the chosen version, saves, then asks IGEFormeService to
 * copy the description from the template version. Any other parameter type goes to the base
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Every override below reads Module, so this manager assumes its UIModule is a
    /// ConsultationFormeModule.
    /// </summary>
    public class ConsultationFormeModuleManager : UIListModuleManager
    {
        #region Accesseurs

        /// <summary>
        /// Module associé à ce gestionnaire de module.
        /// </summary>
        public ConsultationFormeModule Module
        {
            get
            {
                // The as-cast yields null rather than throwing when the attached module is of
                // another type.
                return this.UIModule as ConsultationFormeModule;
            }
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Returns false unless a non-empty PerimetreId is resolved and the current item exists and
        /// is owned; only then does the base rule decide.
        /// </summary>
        protected override bool OnDeleteCanExecute(object parameter)
        {
            //Si on supprime une forme à partir d'un périmètre pour lequel on n'est pas autorisé, on empêche la supression
            Guid perimetreIdParametre = Guid.Empty;
            if (parameter is IEnumerable<ParamFormeView>)
            {
                // The selection is materialised once so that Any and First both work on the same
                // list.
                List<ParamFormeView> listeParamFormeView = (parameter as IEnumerable<ParamFormeView>).ToList();
                if (listeParamFormeView.IsNullOrEmpty() == false)
                {
                    // Every selected layout's scope must be owned; the first one's scope is kept
                    // as the resolved id for the test below.
                    if (listeParamFormeView.Any(p => Module.EstProprietaireForme(p.PerimetreId) == false))
                    {
                        return false;
                    }
                    perimetreIdParametre = listeParamFormeView.First().PerimetreId;
                }
            }
            else if (parameter is IEnumerable<VersionFormeView>)
            {
                // For version lists the PerimetreId comes from the current forme row, not from the
                // versions themselves.
                if (Module.CurrentItems.CurrentItem != null)
                {
                    perimetreIdParametre = Module.CurrentItems.CurrentItem.PerimetreId;
                }
            }
            else if (Module.CurrentItems != null)
            {
                if (Module.CurrentItems.CurrentItem != null)
                {
                    perimetreIdParametre = Module.CurrentItems.CurrentItem.PerimetreId;
                }
            }
            // Example: an empty ParamFormeView selection leaves perimetreIdParametre at
            // Guid.Empty, so delete is disabled even when the current item is owned.
            if (perimetreIdParametre.IsEqual(Guid.Empty) || Module.CurrentItems.CurrentItem == null || Module.EstProprietaireForme(Module.CurrentItems.CurrentItem.PerimetreId) == false)
            {
                return false;
            }

            return base.OnDeleteCanExecute(parameter);
        }

        protected override bool OnAppendCanExecute(object parameter)
        {
            // Version and history appends are blocked only when a current item exists and its
            // PerimetreId is empty or not owned; with no current item the base rule decides alone.
            if (parameter is IEnumerable<VersionFormeView> || parameter is IEnumerable<GEHistoriqueView>)
            {
                if (Module.CurrentItems.CurrentItem != null && (Module.CurrentItems.CurrentItem.PerimetreId.IsEqual(Guid.Empty) || Module.EstProprietaireForme(Module.CurrentItems.CurrentItem.PerimetreId) == false))
                {
                    return false;
                }
            }

            return base.OnAppendCanExecute(parameter);
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Proposer d'enregistrer si modification ou annulé l'edit
        /// </summary>
        public bool EnregistrerAvantCommande()
        {
            // Pushes the focused control's pending binding value into its source first; if that
            // fails, false tells the caller to stop the command.
            if (BindingHelper.UpdateSourceFromFocusedElement() == false)
            {
                return false;
            }

            // With pending modifications the user chooses: Cancel aborts, No discards the edits
            // and lets the command go on, and Yes saves.
            if (Module.IsModifying)
            {
                MessageBoxResult result = DialogBox.ShowApplyUpdates();

                if (result == MessageBoxResult.Cancel)
                {
                    return false;
                }
                else if (result == MessageBoxResult.No)
                {
                    Module.CancelEdit();
                    return true;
                }
                else if (result == MessageBoxResult.Yes)
                {
                    // After Yes the caller goes on only if the save succeeded.
                    return this.Module.Manager.SaveExecutedDefault(this.Module);
                }
            }
            else if (Module.IsEditing)
            {
                Module.CancelEdit();
            }

            // Also reached when the dialog returns any result other than Yes, No or Cancel.
            return true;
        }

        /// <summary>
        /// Création d'une forme manuellement
        /// </summary>
        public bool CreationFormeManuelle()
        {
            // Reuses the append path with CurrentItems as the parameter, so the branch taken
            // depends on the runtime type of CurrentItems.
            return OnAppendExecuted(new ExecutedEventArgs(Module.CurrentItems));
        }
        #endregion

        #region Méthodes Listeners

        protected override bool OnAppendExecuted(ExecutedEventArgs e)
        {
            // retour stays true in both custom branches; their outcome is reported through
            // e.Success instead.
            bool retour = true;
            if (e.Parameter is IEnumerable<ParamFormeView>)
            {
                //Appel de enregistrer pour tenir compte des filtres.
                if (EnregistrerAvantCommande() == true)
                {
                    // The type defaults to Tableau. The current entity's type overrides it, and
                    // with no current entity the filter's TypeForme does, when it is set.
                    TypeForme typeForme = TypeForme.Tableau;
                    if (Module.CurrentItems.CurrentItem != null && Module.CurrentItems.CurrentItem.Entity != null)
                    {
                        typeForme = Module.CurrentItems.CurrentItem.Entity.TypeForme;
                    }
                    else
                    {
                        if (Module.Filtres != null)
                        {
                            if (Module.Filtres.TypeForme.HasValue)
                            {
                                typeForme = Module.Filtres.TypeForme.Value;
                            }
                        }
                    }
                    // Création d'une nouvelle forme
                    BusinessResult<Perimetre> resultat = Module.PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
                    if (this.Module.CheckBusinessResult(resultat) && resultat.Value != null)
                    {
                        Forme nouvelleForme = FormeUIRules.CreerNouvelleForme(resultat.Value.Id, typeForme);
                        ParamSaisieFormeUI paramSaisieFormeUI = new ParamSaisieFormeUI()
                        {
                            ParentModule = this.Module,
                            FormeCourante = nouvelleForme,
                            EstCreation = true,
                            EstDuplication = false
                        };

                        // A null result means the modal was dismissed, so nothing is added or
                        // saved.
                        Forme formeCreee = SaisieFormeFormProxy.Instance.AfficherModale(paramSaisieFormeUI);
                        if (formeCreee != null)
                        {
                            ParamForme entityCreee = FormeRules.FormeVersParamForme(formeCreee);
                            // Historiques is set to an empty list before the entity joins
                            // CurrentItems.
                            entityCreee.Historiques = new List<GEHistorique>();
                            this.Module.CurrentItems.AddEntity(entityCreee);
                            e.Success = this.Module.Manager.SaveExecutedDefault(this.Module);
                        }
                    }
                }

            }
            else if (e.Parameter is IEnumerable<VersionFormeView>)
            {
                //Lancent l'uimodal d'ajout de version
                List<VersionForme> listeVersions = this.Module.CurrentItems.CurrentItem.Entity.Versions;
                // The dialog receives the existing versions and the current version number, and
                // returns null when cancelled.
                VersionFormeAjoutUI versionSelectionnee = SaisieVersionFormeFormProxy.Instance.AfficherModale(this.Module.CurrentItems.CurrentItem.Code, this.Module.CurrentItems.CurrentItem.Libelle, listeVersions, this.Module.CurrentItems.CurrentItem.VersionCourante.NumeroVersion);
                if (versionSelectionnee != null)
                {
                    this.Module.CurrentItems.CurrentItem.Versions.AddEntity(versionSelectionnee.VersionAjoutee);
                    // The module is saved before the copy, and the copy runs only if that save
                    // succeeds.
                    e.Success = this.Module.Manager.SaveExecutedDefault(this.Module);
                    //On appelle la méthode métier spécifique pour copier a partir du modèle
                    if (e.Success)
                    {
                        // Source and target share PerimetreId, TypeForme and Code and differ only
                        // in version: NoVersionModele is copied into the new NumeroVersion.
                        BusinessResult resultatCopieVersionFormeDescription = ServiceProviderHelper<IGEFormeService>.Instance.CopierVersionFormeDescription(
                            this.Module.CurrentItems.CurrentItem.PerimetreId,
                            this.Module.CurrentItems.CurrentItem.TypeForme,
                            this.Module.CurrentItems.CurrentItem.Code,
                            versionSelectionnee.NoVersionModele,
                            this.Module.CurrentItems.CurrentItem.PerimetreId,
                            this.Module.CurrentItems.CurrentItem.TypeForme,
                            this.Module.CurrentItems.CurrentItem.Code,
                            versionSelectionnee.VersionAjoutee.NumeroVersion);
                        // e.Success ends up reflecting the copy, so a successful save followed by
                        // a failed copy is reported as a failure.
                        e.Success = this.Module.CheckBusinessResult(resultatCopieVersionFormeDescription);
                    }
                }
            }
            else
            {
                // Any other parameter type uses the base append, whose result is returned.
                retour = base.OnAppendExecuted(e);
            }
            return retour;
        }
        #endregion
    }
}
