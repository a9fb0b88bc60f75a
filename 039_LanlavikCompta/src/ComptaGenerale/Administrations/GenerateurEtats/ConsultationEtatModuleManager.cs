/*
 * Customizes the cancel, append and delete commands of the report consultation screen by branching
 * on the command parameter: the ConsultationEtatModule itself, a list of EtatFormeView form rows,
 * or history rows. For the module, it keeps the tree of report types, the working version, the
 * rights and the criteria memo in step after each action. For form rows, it changes the working
 * version's entity list ListeEtatForme through EtatFormeRules and then reloads the view from that
 * list. The three Executed overrides return true after handling, whatever the parameter.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat;
    using EtatFormeView = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.EtatFormeView;
    using ParamVersionEtatView = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Implémentation personnalisée du manager
    /// </summary>
    public class ConsultationEtatModuleManager : UIItemModuleManager
    {
        /// <summary>
        /// Le module
        /// </summary>
        private ConsultationEtatModule Module
        {
            // Cast with as, so this yields null when UIModule is not a ConsultationEtatModule.
            get { return this.UIModule as ConsultationEtatModule; }
        }

        /// <inheritdoc />
        protected override bool OnCancelExecuted(ExecutedEventArgs e)
        {
            if (e.Parameter is ConsultationEtatModule)
            {
                // A new, unsaved report has no earlier state to go back to, so both the item edit
                // and the module edit are cancelled and Add opens a fresh blank report; the screen
                // stays in add mode.
                if (this.Module.CurrentItem.IsAdding)
                {
                    this.Module.CurrentItem.CancelEdit();
                    if (this.Module.EditState == EditState.Editing)
                    {
                        this.Module.CancelEdit();
                    }

                    this.Add();
                }
                else
                {
                    // An existing report is restored by the base cancel behaviour.
                    base.OnCancelExecuted(e);
                }

                ((ConsultationEtatModule)e.Parameter).ActualiserAffichageConditionsEtat();

                // On both paths, the criteria memo of the selected form in the working version is
                // rebuilt to match the restored data; the guard chain skips this when any level is
                // null.
                if (this.Module.CurrentItem != null &&
                    this.Module.CurrentItem.VersionTravail != null &&
                    this.Module.CurrentItem.VersionTravail.ListeEtatForme != null &&
                    this.Module.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem != null)
                {
                    if (this.Module.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration != null)
                    {
                        // The test reads the view's CriteresGeneration, but the memo is computed
                        // from the entity's CriteresGeneration; when the view has none, the memo
                        // is emptied instead.
                        this.Module.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.MemoCriteres = EtatFormeRules.ObtenirMemo(this.Module.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.Entity.CriteresGeneration);
                    }
                    else
                    {
                        this.Module.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.MemoCriteres = string.Empty;
                    }
                }
            }

            return true;
        }

        /// <inheritdoc />
        protected override bool OnAppendExecuted(ExecutedEventArgs e)
        {
            if (e.Parameter is ConsultationEtatModule)
            {
                base.OnAppendExecuted(e);

                // on initialise en gestion version puis propriétaire pour ne pas forcer le droit en consultation
                // (ne se produit pas au démarrage car startup function)
                this.Module.DroitGestionVersions = RightType.Update;
                this.Module.DroitProprietaire = RightType.None;
                // Clearing the value first means the next assignment is always a change from
                // empty, even when the new report's first version number equals the previous one.
                this.Module.NoVersionTravail = string.Empty;
                // After the base append, the new report must hold at least one version, or
                // Versions[0] throws.
                this.Module.NoVersionTravail = this.Module.CurrentItem.Versions[0].NumeroVersion;
                // Rights and version have just changed, so the enabled state of the duplicate
                // command is re-evaluated.
                this.Module.DupliquerEtatCommand.RaiseCanExecuteChanged();

                this.Module.ActualiserAffichageConditionsEtat();
            }
            else if (e.Parameter is ListView<EtatFormeView>)
            {
                // newPosition is the zero-based slot the new form must end up in, which is the
                // selected form's place: a selected form with Ordre 3 gives newPosition 2. It is 0
                // when there is no selection or no Ordre.
                int newPosition;
                ListView<EtatFormeView> etatFormeView = (ListView<EtatFormeView>)e.Parameter;
                if (EnumerableHelper.IsNotNullOrEmpty(etatFormeView) && etatFormeView.CurrentItem != null)
                {
                    if (etatFormeView.CurrentItem.Ordre.HasValue)
                    {
                        newPosition = etatFormeView.CurrentItem.Ordre.Value - 1;
                    }
                    else
                    {
                        newPosition = 0;
                    }
                }
                else
                {
                    newPosition = 0;
                }

                base.OnAppendExecuted(e);

                // The parent version view of the current form gives access to its entity list, and
                // that entity list is what gets reordered.
                ParamVersionEtatView paramVersionView = etatFormeView.CurrentItem.ParentView as ParamVersionEtatView;
                List<EtatForme> etatFormeCompo = paramVersionView.UpdatingEntity.ListeEtatForme;
                // Starting from the position of the appended form, each step moves the form at
                // that index up one slot until it reaches newPosition. For example, a new form at
                // 5 with newPosition 2 calls RemonterEtatFormeComposition for 5, 4 and 3. The loop
                // needs the starting position to be at or after newPosition.
                for (var index = paramVersionView.ListeEtatForme.CurrentPosition; index != newPosition; index--)
                {
                    EtatFormeRules.RemonterEtatFormeComposition(etatFormeCompo, index);
                }

                // The view is rebuilt from the reordered entity list, then the moved form is
                // selected again at newPosition.
                paramVersionView.ListeEtatForme.Clear();
                paramVersionView.ListeEtatForme.SetValues(etatFormeCompo, false);
                paramVersionView.ListeEtatForme.MoveCurrentToPosition(newPosition);
            }
            else
            {
                base.OnAppendExecuted(e);
            }

            return true;
        }

        /// <inheritdoc/>
        protected override bool OnDeleteCanExecute(object parameter)
        {
            // Deletion is allowed only when the base rules allow it and the user owns the report.
            return base.OnDeleteCanExecute(parameter) && this.Module.EstProprietaire;
        }

        /// <inheritdoc />
        protected override bool OnDeleteExecuted(ExecutedEventArgs e)
        {
            if (e.Parameter is ConsultationEtatModule)
            {
                // The report code fills the confirmation message; answering No does nothing.
                if (DialogBox.ShowMessage(
                        "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.MessageSuppressionEtat",
                        MessageBoxButton.YesNo,
                        this.Module.CurrentItem.Code) == MessageBoxResult.Yes)
                {
                    // A report that is being added or duplicated has not been saved yet, so
                    // deleting it is handled as a cancel.
                    if (this.Module.IsAdding
                        || this.Module.CurrentItem.IsAdding
                        || this.Module.DuplicationEnCours)
                    {
                        this.OnCancelExecuted(e);
                    }
                    else
                    {
                        // The report's type and its index among that type node's children (matched
                        // by Code) are saved before deletion so the selection can be placed again
                        // after the tree reloads. First throws if no node matches.
                        var typeEtat = this.Module.CurrentItem.TypeEtat;
                        var noeudTypeEtat = this.Module.ArbreEtatModule.CurrentItems.First(noeud => noeud.TypeNoeud == typeEtat);
                        var indexNoeudEnfantSupprRef = noeudTypeEtat.ListeNoeudEnfant.IndexOf(noeudTypeEtat.ListeNoeudEnfant.First(
                            noeudEnfant => noeudEnfant.CodeEtat.Equals(this.Module.CurrentItem.Code)));
                        // Suppression
                        e.Success = this.Module.CheckBusinessResult(ServiceProviderHelper<IGEEtatService>.Instance.SupprimerEtat(
                            this.Module.CurrentItem.PerimetreId,
                            this.Module.CurrentItem.TypeEtat,
                            this.Module.CurrentItem.Code));

                        // e.Success comes from CheckBusinessResult on the service result; when it
                        // fails, the tree and the selection are left as they were.
                        if (e.Success)
                        {
                            // On raffraîchit les besoins suite à la suppression
                            this.Module.ParamEtatQueryDataProvider.ClearCache();
                            // The cache is cleared first so ChargerArbreEtat rebuilds the tree
                            // from fresh data without the deleted report.
                            this.Module.ChargerArbreEtat();

                            // On sélectionne le type de l'état supprimé
                            this.Module.ArbreEtatModule.CurrentItems.MoveCurrentTo(this.Module.ArbreEtatModule.CurrentItems.First(noeud => noeud.TypeNoeud == typeEtat));

                            // On sélectionne le premier element enfant du type
                            if (this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.Count == 0)
                            {
                                // When the type has no reports left, the first type node that has
                                // children is chosen, together with its first child. When no node
                                // has any report, the first node is selected and a new report is
                                // started.
                                var noeud2 = this.Module.ArbreEtatModule.CurrentItems.FirstOrDefault(noeud => noeud.ListeNoeudEnfant.Count != 0);
                                if (noeud2 == null)
                                {
                                    this.Module.ArbreEtatModule.CurrentItems.MoveCurrentToFirst();
                                    this.Add();
                                }
                                else
                                {
                                    this.Module.ArbreEtatModule.CurrentItems.MoveCurrentTo(noeud2);
                                    this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.MoveCurrentTo(this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant[0]);
                                    this.Module.ArbreEtatModule.NoeudSelectionne = this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant[0];
                                }
                            }
                            else
                            {
                                // The child at the deleted report's former index is selected,
                                // clamped to the last one. For example, deleting the third of
                                // three (index 2) leaves two children, so the index becomes 1.
                                if (indexNoeudEnfantSupprRef > this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.Count - 1)
                                {
                                    indexNoeudEnfantSupprRef = this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.Count - 1;
                                }

                                this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.MoveCurrentTo(this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant[indexNoeudEnfantSupprRef]);
                                this.Module.ArbreEtatModule.NoeudSelectionne = this.Module.ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.CurrentItem;
                            }
                        }
                    }
                }
            }
            else if (e.Parameter is IEnumerable<EtatFormeView>)
            {
                // Only the form at the view's current position is removed from the working
                // version's entity list, whatever the parameter holds, and then the view is
                // refilled from that list.
                List<EtatForme> etatFormeCompo = this.Module.CurrentItem.VersionTravail.UpdatingEntity.ListeEtatForme;
                EtatFormeRules.SupprimerEtatFormeComposition(etatFormeCompo, this.Module.CurrentItem.VersionTravail.ListeEtatForme.CurrentPosition);
                this.Module.CurrentItem.VersionTravail.ListeEtatForme.Clear();
                this.Module.CurrentItem.VersionTravail.ListeEtatForme.SetValues(etatFormeCompo, false);
            }
            else if (e.Parameter is IEnumerable<GEHistoriqueView> && this.Module.CurrentItem.Historiques != null && this.Module.CurrentItem.Historiques.CurrentItem != null)
            {
                // History rows go to the default delete only when a history list exists and a row
                // is selected.
                this.DeleteExecutedDefault(e.Parameter);
            }

            return true;
        }
    }
}
