/*
 * Edits the rubriques of the current dossier and domain in a grid that also lists the template
 * (étalon) rubriques. Loading fetches both kinds in one call, gives every row a favorite, and
 * sorts dossier rows before template rows and then by label. A filter driven by
 * EstParametrageEtalonActive hides template rows until the toggle is on, and always hides
 * logically deleted dossier rows. Importing a template row either restores a deleted dossier copy
 * with the same functional id or duplicates the template into the dossier; EstImportEnCours lets
 * the template row be removed during that step. Saving deletes favorites of deleted or unchecked
 * rubriques, saves the rubriques and active favorites, then clears caches and sends a
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubrique;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class SaisieRubriqueModule : UIListModule<Rubrique, RubriqueView>, INotificationModule
    {
        public int NoOrdreMax { get; set; }

        /// <summary>
        /// Read from the UI context of this module on every access, so the value follows the
        /// context and is never cached here.
        /// </summary>
        public Guid DossierId => Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;

        public int DomaineId => Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine;

        /// <summary>
        /// Visibilité de la case à cocher "Dossier étalon"
        /// </summary>
        [DependOn(nameof(EstParametrageEtalonActive))]
        public Visibility VisibiliteColonneEtalon => EstParametrageEtalonActive ? Visibility.Visible : Visibility.Collapsed;

        public bool EstDossierEtalon
        {
            get
            {
                // This reads the dossier id from the default context rather than from
                // GetContext(this). It reloads the dossier on every read, so each evaluation of
                // VisibiliteFavori triggers a load.
                BusinessResult<Dossier> result = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                // A failed check, a missing result or a missing dossier all yield false, which
                // hides the favorite button.
                if (CheckBusinessResult(result) && result != null && result.Value != null)
                {
                    if (result.Value.EstEtalon)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Visibilité du bouton Favori
        /// </summary>
        public Visibility VisibiliteFavori => EstDossierEtalon ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Est ce que le paramétrage étalon est affiché?
        /// </summary>
        public bool EstParametrageEtalonActive
        {
            get
            {
                return GetValue(EstParametrageEtalonActiveProperty);
            }
            // Assigning goes through EstParametrageEtalonActiveProperty, whose Changing handler
            // can refuse the value when pending edits are not resolved, and whose Changed handler
            // re-runs the filter.
            set
            {
                SetValue(EstParametrageEtalonActiveProperty, value);
            }
        }

        /// <summary>
        /// True only while ImporterDepuisEtalonCommandProperty_Execute runs, so the
        /// PreviewDeleteItems guard lets the template row be removed from the list.
        /// </summary>
        private bool EstImportEnCours { get; set; }

        public RubriqueDataProviderDossierCourant RubriqueDataProvider => InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description);

        public static readonly ViewBase<ListOfEntities<Rubrique>>.ViewValueProperty<SaisieRubriqueModule, bool> EstParametrageEtalonActiveProperty = new ViewBase<ListOfEntities<Rubrique>>.ViewValueProperty<SaisieRubriqueModule, bool>("EstParametrageEtalonActive");
        private NotificationManager _notificationManager;

        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use and kept, listening only to LibelleRubrique messages;
                // Manager_SaveExecuted uses this same instance to send.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager()
                    {
                        TypesMessageAEcouter = TypeMessageNotification.LibelleRubrique
                    };
                }

                return _notificationManager;
            }
        }

        public Visibility VisibiliteImportDossier
        {
            get
            {
                // The dossier import button is hidden in Avis mode and shown in every other mode.
                if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Avis)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public SaisieRubriqueModule()
        {
            // Every handler is attached here, before OnInitialized asks for the first load, so the
            // filter, delete guards and default values are already active when rows arrive.
            CurrentItemsProperty.PreviewFilter += CurrentItemsProperty_PreviewFilter;
            EstParametrageEtalonActiveProperty.Changing += EstParametrageEtalonActiveProperty_Changing;
            EstParametrageEtalonActiveProperty.Changed += EstParametrageEtalonActiveProperty_Changed;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            RubriqueView.RubriqueViewInstance.SetDefaultValues += RubriqueViewInstance_SetDefaultValues;
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            // Template rows start hidden; only dossier rows pass FiltrerEtalon until the user
            // turns the toggle on.
            EstParametrageEtalonActive = false;
            EstImportEnCours = false;
            NoOrdreMax = 0;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // Runs the manager's load, which raises LoadExecuted and so fills the list through
            // Manager_LoadExecuted.
            Manager.LoadExecutedDefault(this);
        }

        public static readonly ViewBase<ListOfEntities<Rubrique>>.ViewCommandProperty<SaisieRubriqueModule> ImporterDepuisEtalonCommandProperty = new ViewBase<ListOfEntities<Rubrique>>.ViewCommandProperty<SaisieRubriqueModule>("ImporterDepuisEtalonCommand", ImporterDepuisEtalonCommandProperty_Execute);

        /// <summary>
        /// Importe le rubrique etalon
        /// </summary>
        public Windows.Input.ViewCommand ImporterDepuisEtalonCommand
        {
            get
            {
                return GetValue(ImporterDepuisEtalonCommandProperty);
            }
        }

        /// <summary>
        /// Acts only when the selected row is a template row and the user answers Yes; otherwise
        /// nothing changes.
        /// </summary>
        private static void ImporterDepuisEtalonCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieRubriqueModule> e)
        {
            SaisieRubriqueModule module = e.EntityView;
            if (module.CurrentItems.CurrentItem != null && module.CurrentItems.CurrentItem.EstEtalon && DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubriqueForm.MessageImportEtalon", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    module.EstImportEnCours = true;

                    // Looks for a row with the same IdFonctionnel whose EstSupprime is true, with
                    // null counting as not deleted. For example, if template T and a dossier copy
                    // D share IdFonctionnel X and D has EstSupprime true, D is still in the list
                    // but hidden by the filter, so the import restores D instead of creating a
                    // second copy.
                    RubriqueView rubriqueVuDansCategorieDossier = module.CurrentItems.FirstOrDefault(rub => GuidHelper.IsEqual(rub.IdFonctionnel, module.CurrentItems.CurrentItem.IdFonctionnel) ? rub.EstSupprime.HasValue ? rub.EstSupprime.Value : false : false);
                    if (rubriqueVuDansCategorieDossier != default(RubriqueView))
                    {
                        // Editing is started before the flag changes so the row records the
                        // modification and the next save sends it.
                        if (!rubriqueVuDansCategorieDossier.IsEditing)
                            rubriqueVuDansCategorieDossier.BeginEdit();
                        rubriqueVuDansCategorieDossier.EstSupprime = false;
                        // Removes the template row from the list; the PreviewDeleteItems guard
                        // allows this only because EstImportEnCours is true.
                        module.CurrentItems.RemoveCurrentItem();
                        // Switching Filtered off and on re-runs PreviewFilter, so the restored
                        // row, now with EstSupprime false, becomes visible before MoveCurrentTo
                        // selects it.
                        module.CurrentItems.Filtered = false;
                        module.CurrentItems.Filtered = true;
                        module.CurrentItems.MoveCurrentTo(rubriqueVuDansCategorieDossier);
                        return;
                    }
                    // With no deleted copy to restore, the template entity is duplicated into the
                    // current domain and dossier. The template row is then swapped for the
                    // duplicate, which is saved as an added entity.
                    Rubrique rubriqueDupliquee = RubriqueRules.DupliquerVersAutreDossier(module.DomaineId, module.DossierId, module.CurrentItems.CurrentItem.Entity);
                    module.CurrentItems.RemoveCurrentItem();
                    module.CurrentItems.AddEntity(rubriqueDupliquee);

                }
                finally
                {
                    // Runs on the early return and on exceptions too, so later manual deletions of
                    // template rows are blocked again.
                    module.EstImportEnCours = false;
                }
            }
        }

        public static readonly ViewBase<ListOfEntities<Rubrique>>.ViewCommandProperty<SaisieRubriqueModule> ImprimerCommandProperty = new ViewBase<ListOfEntities<Rubrique>>.ViewCommandProperty<SaisieRubriqueModule>("ImprimerCommand", ImprimerCommandProperty_Execute);

        /// <summary>
        /// Imprime la grille
        /// </summary>
        public Windows.Input.ViewCommand ImprimerCommand
        {
            get
            {
                return GetValue(ImprimerCommandProperty);
            }
        }

        private static void ImprimerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieRubriqueModule> e)
        {
            // The grid to print comes in as the command parameter; any other parameter prints
            // nothing.
            if (e.Parameter is ExtendedDataGrid dg)
            {
                ExtendedDataGridReportHelper.ShowDialog(dg, null, null, null);
            }
        }

        public static readonly ViewBase<ListOfEntities<Rubrique>>.ViewCommandProperty<SaisieRubriqueModule> ImportDossierCommandProperty = new ViewBase<ListOfEntities<Rubrique>>.ViewCommandProperty<SaisieRubriqueModule>("ImportDossierCommand", ImportDossierCommandProperty_Execute);

        public Windows.Input.ViewCommand ImportDossierCommand
        {
            get
            {
                return GetValue(ImportDossierCommandProperty);
            }
        }

        private static void ImportDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieRubriqueModule> e)
        {
            // When EnregistrerAvantCommande returns false, the import does not start.
            if (!ImportCategorieDepuisDossierManager.EnregistrerAvantCommande(e.EntityView))
                return;
            Wait.ShowWaitStatus();
            ImportCategorieDepuisDossierManager manager = new ImportCategorieDepuisDossierManager();
            BusinessResult<bool> result = manager.ImporterCategorieDepuisDossier();
            if (e.EntityView.CheckBusinessResult(result))
            {
                // Only a successful import that reports true reloads; both caches are cleared
                // first so the load reads the imported rubriques and categories instead of cached
                // ones.
                if (result.Value)
                {
                    e.EntityView.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description).ViderCache();
                    e.EntityView.InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ViderCache();
                    e.EntityView.Manager.LoadExecutedDefault(sender);
                }
            }
        }

        /// <summary>
        /// Every new row gets the current domain and dossier, and two separate fresh Guids for Id
        /// and IdFonctionnel. It is not deleted and has an inactive favorite, so the save code can
        /// read Favori on it.
        /// </summary>
        private void RubriqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Rubrique, RubriqueView> e)
        {
            int idDomaine = Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine;
            Guid dossierId = Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;

            e.NewEntity.DomaineId = idDomaine;
            e.NewEntity.DossierId = dossierId;
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.IdFonctionnel = Guid.NewGuid();
            e.NewEntity.EstSupprime = false;

            e.NewEntity.Favori = new Favori()
            {
                EstActif = false,
                LienProvenanceFavori = new LienProvenanceFavori()
            };
        }

        void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<RubriqueView> e)
        {
            // Blocks deleting template rows by hand, alone or among other rows, since template
            // rows belong to the standard, not to the file. The removal done during an import is
            // not blocked.
            if (e.DeleteItems.Any(item => item.EstEtalon) && !EstImportEnCours)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// With more than one row the message shows the count; otherwise it shows the label of the
        /// first row.
        /// </summary>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<RubriqueView> e)
        {
            if (e.DeleteItems.Count > 1)
            {
                e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubriqueForm.MessageSuppressionMultiple", e.DeleteItems.Count);
            }
            else
            {
                e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubriqueForm.MessageSuppressionUnique", e.DeleteItems[0].Libelle);
            }
        }

        /// <summary>
        /// Only matters when edits are pending. Yes saves and keeps the old toggle value if the
        /// save fails; No discards the edits and lets the toggle change; Cancel or closing the
        /// dialog keeps the old value.
        /// </summary>
        void EstParametrageEtalonActiveProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<Rubrique>, SaisieRubriqueModule, bool> e)
        {
            if (CurrentItems.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        e.CancelValue = !Manager.SaveExecutedDefault(sender);
                        break;
                    case MessageBoxResult.No:
                        Manager.CancelExecutedDefault(sender);
                        break;
                    case MessageBoxResult.Cancel:
                    default:
                        e.CancelValue = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Active/Désactive le filtre
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EstParametrageEtalonActiveProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<Rubrique>, SaisieRubriqueModule, bool> e)
        {
            // Switching Filtered off and on makes PreviewFilter run again for every row with the
            // new toggle value.
            if (CurrentItems != null)
            {
                Wait.ShowWaitStatus();
                CurrentItems.Filtered = false;
                CurrentItems.Filtered = true;
            }
        }

        /// <summary>
        /// Filtre la vue en fonction de la propriété EstParametrageEtalonActive
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// True si Afficher= Vrai ou ne correspond pas à l'étalon (c'est-à-dire au standard)
        /// True si Afficher= Vrai ou ne correspond pas a une suppression logique (cest-à-dire au standard)
        /// </remarks>
        private void CurrentItemsProperty_PreviewFilter(object sender, PreviewFilterEventArgs<RubriqueView> e)
        {
            // A row is shown only when both checks pass. With the toggle off, a template row fails
            // FiltrerEtalon. With the toggle on, a dossier row with EstSupprime true fails
            // FiltrerSuppressionLogique.
            if (FiltrerEtalon(e) && FiltrerSuppressionLogique(e))
            {
                e.Accept = true;
            }
            else
            {
                e.Accept = false;
            }
        }

        private bool FiltrerEtalon(PreviewFilterEventArgs<RubriqueView> e)
        {
            // Reduces to toggle on or row not a template: on shows every row, off shows only
            // dossier rows.
            return EstParametrageEtalonActive || (!EstParametrageEtalonActive && !e.EntityView.EstEtalon);
        }

        private static bool FiltrerSuppressionLogique(PreviewFilterEventArgs<RubriqueView> e)
        {
            // Template rows always pass. Dossier rows pass unless EstSupprime is true, so null and
            // false both count as not deleted.
            return e.EntityView.EstEtalon ? true : e.EntityView.EstSupprime.HasValue ? !e.EntityView.EstSupprime.Value : true;
        }


        void Manager_SaveExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            List<Guid> listeIdRubriqueASupprimer = new List<Guid>();
            List<Guid> listeIdFavoriRubriqueASupprimer = new List<Guid>();
            BusinessResult resultSupprimerFavori = new BusinessResult();

            // Only deleted rows of the current domain and dossier are collected. A template row or
            // a row of another dossier that left the list, for example one replaced during an
            // import, is not deleted on the server.
            foreach (Rubrique rub in DeletedEntities)
            {
                if (rub.DomaineId == DomaineId && GuidHelper.IsEqual(rub.DossierId, DossierId))
                {
                    listeIdRubriqueASupprimer.Add(rub.Id);
                    if (rub.Favori != null)
                    {
                        listeIdFavoriRubriqueASupprimer.Add(rub.Favori.Id);
                    }
                }
            }
            if (!ModifiedEntities.IsNullOrEmpty())
            {
                // Modified rows whose favorite was unchecked have that favorite deleted. This
                // relies on every row having a Favori, which Manager_LoadExecuted and
                // RubriqueViewInstance_SetDefaultValues provide.
                listeIdFavoriRubriqueASupprimer.AddRange(ModifiedEntities.Select(a => a.Favori).Where(a => a.EstActif.Equals(false)).Select(a => a.Id).ToList());
            }
            if (!listeIdFavoriRubriqueASupprimer.IsNullOrEmpty())
            {
                resultSupprimerFavori = ServiceProviderHelper<IFavorisService>.Instance.SupprimerListeFavori(DossierId, listeIdFavoriRubriqueASupprimer, ProvenanceFavoris.Rubrique);
            }

            // The rubrique save runs only when the favorite deletion, if one was made, succeeded;
            // otherwise the failure flows straight to CheckBusinessResult.
            if (resultSupprimerFavori.IsSuccess)
            {
                resultSupprimerFavori.Merge(ServiceProviderHelper<IRubriqueService>.Instance.EnregistrerListeRubrique(DossierId, AddedEntities.ToList(), ModifiedEntities.ToList(), listeIdRubriqueASupprimer));
                // SauvegardeRubrique receives the merged result, so active favorites are saved
                // only when the rubrique save succeeded.
                resultSupprimerFavori.Merge(SauvegardeRubrique(AddedEntities.ToList(), ModifiedEntities.ToList(), resultSupprimerFavori));
            }

            // On success, both caches are cleared and a LibelleRubrique notification is sent. On
            // failure, e.Success is set to false so the manager treats the save as failed.
            if (CheckBusinessResult(resultSupprimerFavori))
            {
                RubriqueDataProvider.ViderCache();
                InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ViderCache();
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.LibelleRubrique);
                NotificationManager.EnvoyerMessages();
            }
            else
            {
                e.Success = false;
            }
        }

        /// <summary>
        /// Copies the state of br into a new result and stops if it is already failed. Otherwise it
        /// saves, in one call, the active favorites of the added and modified rubriques. Inactive
        /// favorites are left to the deletion step in Manager_SaveExecuted.
        /// </summary>
        private static BusinessResult SauvegardeRubrique(List<Rubrique> listeAjoutRubrique, List<Rubrique> listeModifierLibelleRubrique, BusinessResult br)
        {
            BusinessResult resultSauvegardeRubrique = new BusinessResult();
            resultSauvegardeRubrique.Merge(br);
            if (resultSauvegardeRubrique.IsSuccess)
            {
                if (!listeAjoutRubrique.IsNullOrEmpty() || !listeModifierLibelleRubrique.IsNullOrEmpty())
                {
                    List<Favori> listFavoriASauvegarder = new List<Favori>();
                    listFavoriASauvegarder.AddRange(listeAjoutRubrique.Select(a => a.Favori).Where(b => b.EstActif.Equals(true)).ToList());
                    listFavoriASauvegarder.AddRange(listeModifierLibelleRubrique.Select(a => a.Favori).Where(b => b.EstActif.Equals(true)).ToList());

                    if (!listFavoriASauvegarder.IsNullOrEmpty())
                    {
                        resultSauvegardeRubrique.Merge(ServiceProviderHelper<IFavorisService>.Instance.EnregistrerFavori(listFavoriASauvegarder));
                    }
                }
            }
            return resultSauvegardeRubrique;
        }

        void Manager_AfterSaveExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            Refresh();
        }

        void Manager_LoadExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            // One call returns both the dossier rubriques and the template rubriques, and the
            // filter separates them afterwards.
            BusinessResult<List<Rubrique>> result = ServiceProviderHelper<IRubriqueService>.Instance.ChargerListeRubriqueDossierEtEtalon(DomaineId, DossierId);
            if (CheckBusinessResult(result) && result.Value != null)
            {
                for (int i = 0; i < result.Value.Count; i++)
                {
                    // Rows without a favorite get an inactive one tagged as coming from Rubrique,
                    // so every loaded row has a Favori for the save code.
                    if (result.Value[i].Favori == null)
                    {
                        result.Value[i].Favori = new Favori()
                        {
                            EstActif = false,
                            ProvenanceFavori = ProvenanceFavoris.Rubrique,
                            LienProvenanceFavori = new LienProvenanceFavori()
                        };
                    }
                }
                CurrentEntities.LoadFrom(result.Value);
                //Tri qui met les entités étalon à la fin de la liste
                CurrentItems.SortDescriptions.Clear();
                CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription()
                {
                    Direction = System.ComponentModel.ListSortDirection.Ascending,
                    PropertyName = "EstEtalon"
                });
                CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription()
                {
                    Direction = System.ComponentModel.ListSortDirection.Ascending,
                    PropertyName = RubriqueView.LibelleProperty.Name
                });
            }
        }

        void Manager_RefreshExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            bool doRefresh = true;

            // With pending edits, Yes reloads only if the save succeeded, No discards the edits
            // before reloading, and Cancel keeps the edits and skips the reload.
            if (CurrentItems.IsEditing)
            {
                // As for the template toggle, a failed save stops the reload; closing the dialog
                // without an answer still reloads.
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        doRefresh = Manager.SaveExecutedDefault(sender);
                        break;
                    case MessageBoxResult.No:
                        CancelEdit();
                        break;
                    case MessageBoxResult.Cancel:
                        doRefresh = false;
                        break;
                }
            }

            if (doRefresh)
            {
                Manager.LoadExecutedDefault(sender);
            }

        }

        public void TraiterMessagesRecus()
        {
        }
    }
}
