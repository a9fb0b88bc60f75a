/*
 * Drives a dialog that lists menu category entries, each wrapping a nested category, so the user
 * can reorder, add, rename or delete them. Initialiser loads the entries from the window
 * parameters or the category service, keeps only the imposed process when one is set, and binds
 * them to the list. The up and down commands swap the Indice values of neighbouring rows, and
 * deletion renumbers the rows that follow. On save, the added, modified and deleted entries go to
 * the service in one call, whose result can ask for a reload that runs after the save. Change
 * handlers set EstModifie flags so the save knows what to send, and most handlers read
 * ParamFenetre, so Initialiser must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.Linq.Expressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de contrôler pour le formulaire de classement des categories
    /// </summary>
    public class ClasserListeModule : UIListModule<ContenuMenuCategorie, ContenuMenuCategorieView>
    {
        /// <summary>
        /// Used as a counter, not as a position: every successful move or delete renumbering
        /// increments it, and the DependOn attributes on the up and down commands then re-evaluate
        /// their CanExecute.
        /// </summary>
        public static readonly ViewValueProperty<ClasserListeModule, int> ReposionnerCategorieProperty =
            new ViewValueProperty<ClasserListeModule, int>("ReposionnerCategorie");
        /// <summary>
        /// Categories disponibles pour l'inclusion de l'écran.
        /// </summary>
        public static readonly ViewValueProperty<ClasserListeModule, List<ContenuMenuCategorie>> CategoriesDisponiblesProperty =
            new ViewValueProperty<ClasserListeModule, List<ContenuMenuCategorie>>("CategoriesDisponibles");
        /// <summary>
        /// Indique si un rechargement de la page est nécessaire suite à un changement de profil actif.
        /// </summary>
        private bool _rechargerEcran;

        /// <summary>
        /// Saves through the module manager. Only on success does it return the current category id
        /// to the caller and close the dialog with OK.
        /// </summary>
        public static readonly ViewCommandProperty<ClasserListeModule> ValiderCommandProperty =
            new ViewCommandProperty<ClasserListeModule>("ValiderCommand", ValiderCommandProperty_Execute);

        /// <summary>
        /// Closes the dialog with Cancel and sends nothing to the service.
        /// </summary>
        public static readonly ViewCommandProperty<ClasserListeModule> AnnulerCommandProperty = new ViewCommandProperty<ClasserListeModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

        /// <summary>
        /// Only the up and down commands register a CanExecute handler, which bars the first row,
        /// the last row and rows still being added.
        /// </summary>
        public static readonly ViewCommandProperty<ClasserListeModule> MonterCategorieCommandProperty = new ViewCommandProperty<ClasserListeModule>(
            "MonterCategorieCommand", MonterCategorieCommandProperty_Execute, MonterCategorieCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ClasserListeModule> DescendreCategorieCommandProperty = new ViewCommandProperty<ClasserListeModule>(
            "DescendreCategorieCommand", DescendreCategorieCommandProperty_Execute, DescendreCategorieCommandProperty_CanExecute);


        /// <summary>
        /// Created lazily by the NotificationManager getter; here only Manager_SaveExecuted uses
        /// it, to announce a settings change after a successful save.
        /// </summary>
        NotificationManager _notificationManager;

        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Subscribes this instance to the manager's delete and save events and to the static
        /// property descriptors of the category views, so edits made anywhere in the list reach
        /// these handlers.
        /// </summary>
        public ClasserListeModule()
        {
            ((UIModuleManager)Manager).PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            ((UIModuleManager)Manager).SaveExecuted += Manager_SaveExecuted;
            ((UIModuleManager)Manager).AfterSaveExecuted += Manager_AfterSaveExecuted;
            ((UIModuleManager)Manager).PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            // Name and process changes on the nested category mark its entity modified, and their
            // Changing handlers below reject duplicates and foreign processes.
            CategorieNupleView.NomProperty.Changed += NomProperty_Changed;
            // New rows receive their ids, perimeter, next index and an empty category here.
            ContenuMenuCategorieView.ContenuMenuCategorieViewInstance.SetDefaultValues += ContenuMenuCategorieViewInstance_SetDefaultValues;
            ContenuMenuCategorieView.IndiceProperty.Changed += IndiceProperty_Changed;
            // The delete prompt is replaced by the checks and confirmation in
            // Manager_PreviewCommandExecuted.
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CategorieNupleView.NomProperty.Changing += NomProperty_Changing;
            CategorieNupleView.ProcessusIdProperty.Changing += ProcessusIdProperty_Changing;
            CategorieNupleView.ProcessusIdProperty.Changed += ProcessusIdProperty_Changed;
        }

        /// <summary>
        /// Reordonner la liste des categories.
        /// </summary>
        public int ReposionnerCategorie
        {
            get { return GetValue(ReposionnerCategorieProperty); }
            set { SetValue(ReposionnerCategorieProperty, value); }
        }

        /// <summary>
        /// Categories disponibles pour l'inclusion.
        /// </summary>
        public List<ContenuMenuCategorie> CategoriesDisponibles
        {
            get
            {
                return GetValue(CategoriesDisponiblesProperty);
            }
            set
            {
                SetValue(CategoriesDisponiblesProperty, value);
            }
        }

        /// <summary>
        /// Set by Initialiser. The name and process checks, the delete preview and both save
        /// handlers dereference it, so they need Initialiser to have run with a non-null parameter.
        /// </summary>
        public ParamClasserListeForm ParamFenetre { get; set; }

        /// <summary>
        /// Commande de validation de l'écran
        /// </summary>
        public ViewCommand ValiderCommand
        {
            get { return GetValue(ValiderCommandProperty); }
        }

        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }


        /// <summary>
        /// Refreshes the command state when a move bumps the counter or the selection changes.
        /// </summary>
        [DependOn("ReposionnerCategorie")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand MonterCategorieCommand
        {
            get { return GetValue(MonterCategorieCommandProperty); }
        }


        [DependOn("ReposionnerCategorie")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand DescendreCategorieCommand
        {
            get { return GetValue(DescendreCategorieCommandProperty); }
        }


        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasserListeModule> e)
        {
            // Sauvegarde
            if (((UIModuleManager)e.EntityView.Manager).SaveExecutedDefault(e.EntityView))
            {
                // Remonter l'identifiant de la catégorie courante
                if (e.EntityView.ParamFenetre != null && e.EntityView.ParamFenetre.ActionRetour != null)
                {
                    // Returns null when there is no current row or it has no category; otherwise
                    // returns the category id.
                    e.EntityView.ParamFenetre.ActionRetour(e.EntityView.CurrentItems.CurrentItem == null || e.EntityView.CurrentItems.CurrentItem.Categorie == null ? null : (Guid?)e.EntityView.CurrentItems.CurrentItem.Categorie.Id);
                }

                // Action valider
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }


        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasserListeModule> e)
        {
            // Action abandonner
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }


        private static void MonterCategorieCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ClasserListeModule> e)
        {
            // Indices start at 1, so a row with Indice 1 cannot move up. A null Indice also fails
            // the comparison, so such a row cannot move either.
            int bornInferieur = 1;
            // Rows still being added are excluded, because moving them would reorder data that has
            // no saved position yet.
            if (e.EntityView.CurrentItems.Count > 0 && e.EntityView.CurrentItems.CurrentItem != null &&
                e.EntityView.CurrentItems.CurrentItem.Indice > bornInferieur && !e.EntityView.CurrentItems.CurrentItem.IsAdding)
            {
                e.CanExecute = true;
                return;
            }

            e.CanExecute = false;
        }


        private static void MonterCategorieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasserListeModule> e)
        {
            // Only the sign matters: a negative value tells RepositionnerCategorie to look for the
            // nearest smaller index.
            e.EntityView.RepositionnerCategorie(-1);
        }


        private static void DescendreCategorieCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ClasserListeModule> e)
        {
            // The test assumes indices run from 1 to Count. With 4 rows, a row at Indice 3 may
            // move down but a row at Indice 4 may not. With gaps, Execute can find no neighbour
            // and does nothing.
            if (e.EntityView.CurrentItems.Count > 0 && e.EntityView.CurrentItems.CurrentItem != null &&
                e.EntityView.CurrentItems.CurrentItem.Indice < e.EntityView.CurrentItems.Count && !e.EntityView.CurrentItems.CurrentItem.IsAdding)
            {
                e.CanExecute = true;
                return;
            }

            e.CanExecute = false;
        }


        private static void DescendreCategorieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ClasserListeModule> e)
        {
            // A positive value selects the nearest larger index as the swap partner.
            e.EntityView.RepositionnerCategorie(1);
        }

        /// <summary>
        /// Autorise la suppression d'une catégorie non livrée et créée sur le périmètre actif.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // Deletion is offered only for categories that are not delivered and that belong to
            // the active perimeter. The check reads CurrentItem, not each selected item; a new
            // category, whose delivered flag is unset, counts as not delivered.
            if (e.Command.Equals(UIModuleManager.DeleteCommand) && CurrentItems.SelectedItems.Count > 0)
            {
                e.CanExecute = CurrentItems.CurrentItem.Categorie.EstLivree != true &&
                    object.Equals(CurrentItems.CurrentItem.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            }
        }

        /// <summary>
        /// Gère les actions faites avant la sauvegarde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // With no rows and nothing deleted, the service is not called and e.Success keeps the
            // value the manager gave it.
            if (CurrentItems.Count > 0 || DeletedEntities.Count > 0)
            {
                // Added and deleted entities go to the service as the module tracks them; only
                // modified rows are split below.
                IList<ContenuMenuCategorie> contenuMenuCategorieS = AddedEntities;
                List<ContenuMenuCategorie> contenuMenuCategorieM = new List<ContenuMenuCategorie>();
                IList<ContenuMenuCategorie> contenuMenuCategorieD = DeletedEntities;
                List<CategorieNuple> categorieNupleM = new List<CategorieNuple>();

                // Traiter les entités modifiées
                foreach (var item in CurrentItems.Where(cmcv => ModifiedEntities.Select(me => me.Id).Contains(cmcv.Id)))
                {
                    // A row listed as modified may have changed only its position, only its
                    // category, or both. The row and its category are therefore sent separately,
                    // according to the EstModifie flags that the Changed handlers set.
                    if (item.Entity.EstModifie)
                    {
                        contenuMenuCategorieM.Add(item.Entity);
                    }

                    if (item.Categorie.Entity.EstModifie)
                    {
                        categorieNupleM.Add(item.Categorie.Entity);
                    }
                }

                // Sauvegarde
                var businessResult = ServiceModel.ServiceProviderHelper<ICategorieNupleService>.Instance.EnregistrerListeContenuMenuCategorie(contenuMenuCategorieS, contenuMenuCategorieM, contenuMenuCategorieD, categorieNupleM, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);

                if (businessResult.IsSuccess)
                {
                    // The boolean value returned by the service decides whether
                    // Manager_AfterSaveExecuted reloads the list from the service.
                    _rechargerEcran = businessResult.Value;
                    // The saved entities replace the parameter list, so later name-uniqueness
                    // checks and the caller see the saved state.
                    ParamFenetre.listeContenuMenuCategorieParam = CurrentEntities;
                    // Clears the category data provider cache, so later reads through it fetch the
                    // categories again.
                    InstanceFor<CategorieDataProvider>(CategorieDataProvider.DataProviderDescription).ClearCache();
                }

                // Success is judged by CheckBusinessResult on the same result, whether or not the
                // branch above ran.
                e.Success = CheckBusinessResult(businessResult);

                if (e.Success)
                {
                    // The settings-change notification is queued and sent only after a successful
                    // save.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                    NotificationManager.EnvoyerMessages();
                }
            }
        }

        /// <summary>
        /// Gère les actions faites après la sauvegarde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Runs only when the last save asked for a reload. The flag is cleared at the end, so
            // a later save that does not ask for one will not reload.
            if (_rechargerEcran)
            {
                var businessResult = ServiceModel.ServiceProviderHelper<ICategorieNupleService>.Instance.ObtenirListeContenuMenuCategorie(
                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                    default(Guid?),
                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur);

                if (businessResult.IsSuccess)
                {
                    // A null list from the service becomes an empty one, so the screen is cleared
                    // rather than left with stale rows.
                    if (businessResult.Value == null)
                    {
                        // ReSharper disable once PossibleNullReferenceException
                        businessResult.Value = new List<ContenuMenuCategorie>();
                    }

                    // The parameters keep the full, unfiltered list for the name check and the
                    // caller. The screen shows only the imposed process's categories, filtered as
                    // in Initialiser.
                    ParamFenetre.listeContenuMenuCategorieParam = businessResult.Value;
                    var listeRechargee = businessResult.Value;
                    if (!GuidHelper.IsNullOrEmpty(ParamFenetre.IdProcessusCategorie))
                    {
                        listeRechargee = listeRechargee.Where(l => object.Equals(l.Categorie.ProcessusId, ParamFenetre.IdProcessusCategorie)).ToList();
                    }
                    ChargerEcranAPartirDe(listeRechargee);
                }

                e.Success = CheckBusinessResult(businessResult);
                _rechargerEcran = false;
            }
        }

        /// <summary>
        /// Gère les actions faites avant la suppression d'une catégorie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Setting CanExecute to false cancels the delete. The checks run in order: parent
            // module being edited, category still holding nuples, then user confirmation. Only
            // when all pass are the following rows renumbered.
            if (e.Command.Equals(UIModuleManager.DeleteCommand) && CurrentItems.CurrentItem != null)
            {
                // Vérification si le module parent est en cours de création ou modification
                if (ParamFenetre.ModuleParentEnCoursDeModif)
                {
                    // Deleting is refused while the parent screen is creating or editing, whatever
                    // category is selected.
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasserListeForm.SuppressionAvecModuleParentEnModif"), System.Windows.MessageBoxButton.OK);
                    e.CanExecute = false;
                    return;
                }
                else
                {
                    // Vérification si la catégorie contient une liste de nuples
                    if (CurrentItems.CurrentItem.Categorie.ListeNuple.Count > 0)
                    {
                        // A category that still has nuples cannot be deleted from here; the user
                        // only gets a message.
                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.ClasserListeForm.SupprimerCategorieAvecNuple"),
                            System.Windows.MessageBoxButton.OK);
                        e.CanExecute = false;
                        return;
                    }

                    // demande de confirmation car la suppression induit celle de la catégorie
                    if (DialogBox.ShowMessage(
                            ApplicationResources.Instance.GetString(
                                "//ApplicationParametree.Administrer.ClasserListeForm.SupprimerCategorieSansNuple"),
                            System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                    {
                        e.CanExecute = false;
                        return;
                    }
                }

                // Closes the gap before the row disappears: deleting Indice 2 among 1, 2, 3, 4
                // turns rows 3 and 4 into 2 and 3.
                RepositionnerCategoriesSuivantes();
            }
        }


        /// <summary>
        /// Méthode exécutée quand la propriété ProcessusId est modifiée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessusIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CategorieNuple, CategorieNupleView, Guid> e)
        {
            // Flags the category so Manager_SaveExecuted sends it in the modified categories list.
            e.EntityView.Entity.EstModifie = true;
        }


        /// <summary>
        /// Vérifier si le processus est différent de celui imposé par le paramétrage.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessusIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CategorieNuple, CategorieNupleView, Guid> e)
        {
            // When the window imposes a process, any other proposed process is rejected with an
            // error. When none is imposed, every value is accepted.
            if (!GuidHelper.IsNullOrEmpty(ParamFenetre.IdProcessusCategorie) && !GuidHelper.IsEqual(e.ProposedValue, ParamFenetre.IdProcessusCategorie))
            {
                e.BusinessResult.AddError(() => e.EntityView.ProcessusId, BusinessErrorKindsApplicationParametree.CategorieDuMemeProcessus, BusinessErrorResApplicationParametree.ValoriserListe.CategorieDuMemeProcessus);
            }
        }

        /// <summary>
        /// Vérifier si le nom saisi ne remplis pas une condition.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NomProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CategorieNuple, CategorieNupleView, string> e)
        {
            // Searches the full parameter list, not just the filtered rows, for a category with
            // the same name created on the same perimeter. The comparison uses string.Equals, so
            // it is case-sensitive.
            if ((ParamFenetre.listeContenuMenuCategorieParam).Find(lc => lc.Categorie.Nom.Equals(e.ProposedValue) && GuidHelper.IsEqual(lc.Categorie.PerimetreCreationId, e.EntityView.PerimetreCreationId)) != null)
            {
                e.BusinessResult.AddError(() => e.EntityView.Nom, BusinessErrorKindsApplicationParametree.CategorieNomDejaUtilise, BusinessErrorResApplicationParametree.ValoriserListe.CategorieNomDejaUtilise);
            }
        }


        /// <summary>
        /// Métodes exécuté lors lorsqu'on ajoute une catégorie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContenuMenuCategorieViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ContenuMenuCategorie, ContenuMenuCategorieView> e)
        {
            // Each new entry and its category get fresh ids and the active perimeter, so the
            // delete rule in Manager_PreviewCommandCanExecute allows deleting them.
            e.EntityView.Entity.Id = Guid.NewGuid();
            e.EntityView.Entity.PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
            // Places the row after the highest index. With indices 1, 2 and 5 it gets 6. On an
            // empty list, Max over int? returns null, so the first row gets 1.
            e.EntityView.Entity.Indice = (CurrentItems.Max(c => c.Indice) ?? 0) + 1;
            // The empty nuple list lets Manager_PreviewCommandExecuted accept deleting a fresh
            // category without the nuple refusal.
            e.EntityView.Entity.Categorie = new CategorieNuple { Id = Guid.NewGuid(), PerimetreCreationId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, Nom = string.Empty, EstDepliee = false, ListeNuple = new List<Nuple>() };
        }

        /// <summary>
        /// Méthode éxecuté quand la propriété indice est modifié.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndiceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContenuMenuCategorie, ContenuMenuCategorieView, int?> e)
        {
            // Marks the entry modified so its new position is included in the save.
            e.EntityView.Entity.EstModifie = true;
        }

        /// <summary>
        /// Méthode éxecuté quand la propriété Nom est modifié.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NomProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CategorieNuple, CategorieNupleView, string> e)
        {
            // Marks the category modified so its new name is included in the save.
            e.EntityView.Entity.EstModifie = true;
        }

        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ContenuMenuCategorieView> e)
        {
            // A null message removes the list's own delete prompt; the confirmation dialogs come
            // from Manager_PreviewCommandExecuted.
            e.Message = null;
        }

        /// <summary>
        /// Initialiser l'écran à partir des paramètres de la fenêtre.
        /// </summary>
        /// <param name="param">param paramètres de la fenêtre.</param>
        public void Initialiser(ParamClasserListeForm param)
        {
            // A null parameter leaves the module empty and ParamFenetre unset.
            if (param != null)
            {
                ParamFenetre = param;
                List<ContenuMenuCategorie> listeContenuMenuCategorie = null;

                // A list passed in by the caller is reused without a service call. Otherwise the
                // fetched list is stored back in the parameters for later checks.
                if (ParamFenetre.listeContenuMenuCategorieParam != null)
                {
                    listeContenuMenuCategorie = ParamFenetre.listeContenuMenuCategorieParam;
                }
                else
                {
                    var businessResult = ServiceModel.ServiceProviderHelper<ICategorieNupleService>.Instance.ObtenirListeContenuMenuCategorie(
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                        default(Guid?),
                        UIContextBase<ApplicationParametreeUIContext>.DefaultContext.CodeUtilisateur);

                    // On failure the list stays null and nothing is loaded.
                    if (CheckBusinessResult(businessResult))
                    {
                        listeContenuMenuCategorie = businessResult.Value;
                        ParamFenetre.listeContenuMenuCategorieParam = listeContenuMenuCategorie;
                    }
                }

                if (listeContenuMenuCategorie != null)
                {
                    // Ne garder que les catégories du processus imposé
                    if (!GuidHelper.IsNullOrEmpty(ParamFenetre.IdProcessusCategorie))
                    {
                        // Filters only the displayed list; ParamFenetre keeps every category for
                        // the name check.
                        listeContenuMenuCategorie = listeContenuMenuCategorie.Where(l => object.Equals(l.Categorie.ProcessusId, ParamFenetre.IdProcessusCategorie)).ToList();
                    }

                    ChargerEcranAPartirDe(listeContenuMenuCategorie);
                }
            }
        }

        /// <summary>
        /// Charger l'écran à partir de la liste contenu menu catégorie.
        /// </summary>
        /// <param name="listeContenuMenuCategorie">param liste des contenu menu catégorie.</param>
        private void ChargerEcranAPartirDe(List<ContenuMenuCategorie> listeContenuMenuCategorie)
        {
            // The same list feeds both the editable rows and CategoriesDisponibles.
            CurrentEntities.LoadFrom(listeContenuMenuCategorie);
            CategoriesDisponibles = listeContenuMenuCategorie;
        }

        /// <summary>
        /// Repositionner les categorie suivantes.
        /// </summary>
        private void RepositionnerCategoriesSuivantes()
        {
            var elementCourant = CurrentItems.CurrentItem;
            // Takes the rows after the one being deleted. The current row keeps its index because
            // it is about to be removed.
            var categoriesSuivantes = CurrentItems.Where(element => element.Indice > elementCourant.Indice).ToList();

            // Repositionnement des indices des catégories
            int increment = elementCourant.Indice.Value;
            // Starting from the deleted row's index, each following row takes the next value. Each
            // edit is opened before the assignment and committed right after it, and the Indice
            // change handler marks each row modified.
            foreach (var categorie in categoriesSuivantes)
            {
                categorie.CheckEditState();
                categorie.Indice = increment;
                ((OwnedEditableObjectBase)categorie).EndEdit();
                increment++;
            }

            // Bumps the counter so the up and down commands re-check their state against the new
            // indices.
            ReposionnerCategorie++;
        }

        /// <summary>
        /// Repositionner la categorie.
        /// </summary>
        /// <param name="differentiel">param differentiel.</param>
        private void RepositionnerCategorie(int differentiel)
        {
            // Nothing moves unless every row validates, so a swap never runs on a list with
            // pending errors.
            if (CurrentItems.Validate(System.Globalization.CultureInfo.CurrentUICulture))
            {
                // Finds the neighbour with the nearest index in the direction of the move,
                // skipping any gaps in the indices.
                var elementCourant = CurrentItems.CurrentItem;
                // The neighbour is the row with the nearest index in the direction of the move,
                // so gaps in the indices are skipped.
                var element = differentiel < 0
                    ? CurrentItems.Where(elem => elem.Indice < elementCourant.Indice).OrderByDescending(elem => elem.Indice).FirstOrDefault()
                    : CurrentItems.Where(elem => elem.Indice > elementCourant.Indice).OrderBy(elem => elem.Indice).FirstOrDefault();
                // With no row in that direction there is nothing to swap, and the counter is left
                // unchanged.
                if (element == null)
                {
                    return;
                }
                // Swaps the two indices: moving up a row at 3 whose neighbour is at 2 leaves them
                // at 2 and 3. The list edit is then committed and the list sorted by Indice again
                // so the row shows in its new place.
                InverserCategories(elementCourant, element);
                ((OwnedEditableObjectBase)CurrentItems).EndEdit();
                CurrentItems.SortDescriptions.Clear();
                CurrentItems.SortDescriptions.Add(new SortDescription("Indice", ListSortDirection.Ascending));
                // Bumps the counter so CanExecute is re-evaluated for the row's new position.
                ReposionnerCategorie++;
            }
        }

        /// <summary>
        /// Inverser le premier élement avec le deuxième.
        /// </summary>
        /// <param name="element1">param element1.</param>
        /// <param name="element2">param element2.</param>
        private static void InverserCategories(ContenuMenuCategorieView element1, ContenuMenuCategorieView element2)
        {
            // The first index is kept before it is overwritten. Each row enters edit state just
            // before its own assignment, and the Indice change handler marks both rows modified
            // for the save.
            var indice = element1.Indice;
            element1.CheckEditState();
            element1.Indice = element2.Indice;
            element2.CheckEditState();
            element2.Indice = indice;
        }

    }
}
