namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using Lanlavik;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Reporting.Rendering;
    using Lanlavik.Reporting.Windows;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;

    /// <summary>
    ///  Ecran de saisie des catégories comptables
    /// </summary>
    public class SaisieParametrageCategorieModule : UIListModule<Categorie, SaisieParametrageCategorie.CategorieView, CategorieModuleManager>, INotificationModule
    {
        /// <summary>
        /// Propriété FiltreLibelle
        /// </summary>
        public static readonly ViewBase<ListOfEntities<Categorie>>.ViewValueProperty<SaisieParametrageCategorieModule, string> FiltreLibelleProperty =
            new ViewBase<ListOfEntities<Categorie>>.ViewValueProperty<SaisieParametrageCategorieModule, string>("FiltreLibelle");

        /// <summary>
        /// Propriété FiltreTypeRubrique
        /// </summary>
        public static readonly ViewBase<ListOfEntities<Categorie>>.ViewValueProperty<SaisieParametrageCategorieModule, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique> FiltreTypeRubriqueProperty =
            new ViewBase<ListOfEntities<Categorie>>.ViewValueProperty<SaisieParametrageCategorieModule, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique>("FiltreTypeRubrique");

        /// <summary>
        /// Propriété ParametrageEtalon
        /// </summary>
        public static readonly ViewBase<ListOfEntities<Categorie>>.ViewValueProperty<SaisieParametrageCategorieModule, bool> EstParametrageEtalonActiveProperty =
            new ViewBase<ListOfEntities<Categorie>>.ViewValueProperty<SaisieParametrageCategorieModule, bool>("EstParametrageEtalonActive");

        /// <summary>
        /// Propriété Commande ImporterCategorie
        /// </summary>
        public static readonly ViewBase<ListOfEntities<Categorie>>.ViewCommandProperty<SaisieParametrageCategorieModule> ImportDossierCommandProperty =
            new ViewBase<ListOfEntities<Categorie>>.ViewCommandProperty<SaisieParametrageCategorieModule>("ImportDossierCommand", ImportDossierCommandProperty_Execute);

        /// <summary>
        /// Indique si un import est en cours ou non
        /// </summary>
        private bool _estImportEnCours = false;

        /// <summary>
        /// Gestionnaire des notifications
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Commande d'impression
        /// </summary>
        private DelegateCommand _ImprimerCommand;

        /// <summary>
        /// Commande de double clic
        /// </summary>
        private DelegateCommand _DoubleCliqueCommand;

        /// <summary>
        /// Commande d'export Excel
        /// </summary>
        private DelegateCommand _excelCommand;

        /// <summary>
        /// Propriété DomaineId
        /// </summary>
        public int DomaineId
        {
            get
            {
                return EntreeComptaUIContext.GetContext(this).IdDomaine;
            }
        }

        /// <summary>
        /// Propriété DossierId
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return EntreeComptaUIContext.GetContext(this).DossierId;
            }
        }

        /// <summary>
        /// Donne accès aux méthodes d'accès aux données des catégories.
        /// </summary>
        public CategorieDataProviderDossierCourant CategorieDataProvider
        {
            get
            {
                return this.InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description);
            }
        }

        /// <summary>
        /// Donne accès aux méthodes d'accès aux données des rubriques.
        /// </summary>
        public RubriqueDataProviderDossierCourant RubriqueDataProvider
        {
            get
            {
                return this.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description);
            }
        }

        /// <summary>
        /// Indique si le dossier en cours est un dossier Etalon ou non
        /// </summary>
        public bool EstDossierEtalon
        {
            get
            {
                // Reads the file through the default context, not the context of this module, and
                // hits the data provider on every read of the property.
                BusinessResult<Dossier> dossier = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);

                if (this.CheckBusinessResult(dossier) && dossier != null && dossier.Value != null)
                {
                    if (dossier.Value.EstEtalon)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Propriété pour récupérer la visibilité ou non du Etoile de favoris
        /// </summary>
        public Visibility VisibiliteFavori
        {
            get
            {
                if (this.EstDossierEtalon)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Propriété pour récupérer si la colonne Etalon est visible ou non
        /// </summary>
        [DependOn("EstParametrageEtalonActive")]
        public Visibility VisibiliteColonneEtalon
        {
            get
            {
                if (this.EstParametrageEtalonActive)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Filtre sur le libellé
        /// </summary>
        public string FiltreLibelle
        {
            get
            {
                return this.GetValue<string>(FiltreLibelleProperty);
            }
            set
            {
                this.SetValue<string>(FiltreLibelleProperty, value);
            }
        }

        /// <summary>
        /// Filtre sur le type de rubrique
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique FiltreTypeRubrique
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique>(FiltreTypeRubriqueProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique>(FiltreTypeRubriqueProperty, value);
            }
        }

        /// <summary>
        /// Assigne la valeur true pour afficher les Rubrique Etalon et false pour cacher les Rubrique Etalon
        /// </summary>
        public bool EstParametrageEtalonActive
        {
            get
            {
                return this.GetValue<bool>(EstParametrageEtalonActiveProperty);
            }
            set
            {
                this.SetValue<bool>(EstParametrageEtalonActiveProperty, value);
            }
        }

        /// <summary>
        /// Indique si un import est en cours ou non
        /// </summary>
        public bool EstImportEnCours
        {
            get
            {
                return this._estImportEnCours;
            }

            set
            {
                this._estImportEnCours = value;
            }
        }

        /// <summary>
        /// Propriété pour le notificationManager
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager()
                                                            {
                                                                TypesMessageAEcouter = TypeMessageNotification.LibelleRubrique
                                                            };
                }

                return this._notificationManager;
            }
        }

        public Visibility VisibiliteImportDossier
        {
            get
            {
                // The folder import button is hidden when the application runs in Suivi mode.
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Suivi)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        #region delegateCommand

        /// <summary>
        /// Imprimer command
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                if (this._ImprimerCommand == null)
                {
                    this._ImprimerCommand = new DelegateCommand("ImprimerCommand", typeof(SaisieCategorieModule), this.ImprimerCommand_Execute);
                }

                return this._ImprimerCommand;
            }
        }

        /// <summary>
        /// Execute method for ImprimerCommand
        /// </summary>
        /// <param name="parameter">Object. Entity attached to the executed command</param>
        private void ImprimerCommand_Execute(object parameter)
        {
            ExtendedDataGrid extendedGrid = parameter as ExtendedDataGrid;

            if (extendedGrid != null)
            {
                ExtendedDataGridReportHelper.ShowDialog(extendedGrid, null, null, null);
            }
        }

        /// <summary>
        /// Double click command
        /// </summary>
        public DelegateCommand DoubleCliqueCommand
        {
            get
            {
                if (this._DoubleCliqueCommand == null)
                {
                    this._DoubleCliqueCommand = new DelegateCommand("DoubleCliqueCommand", typeof(SaisieParametrageCategorieModule), this.DoubleCliqueCommand_Execute);
                }

                return this._DoubleCliqueCommand;
            }
        }

        /// <summary>
        /// Execute method for DoubleCliqueCommand
        /// </summary>
        /// <param name="parameter">Object. Entity attached to the executed command</param>
        private void DoubleCliqueCommand_Execute(object parameter)
        {
            if (this.CurrentItems.CurrentItem != null)
            {
                if (this.CurrentItems.CurrentItem.EstEtalon)
                {
                    if (DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorieForm.MessageImportEtalon", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        this.ImporterDepuisEtalon();
                    }
                }
                else
                {
                    this.ModifierCategorie();
                }
            }
        }

        /// <summary>
        /// Commande pour exécuter l'import des catégories depuis un dossier
        /// </summary>
        public ViewCommand ImportDossierCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ImportDossierCommandProperty);
            }
        }

        /// <summary>
        /// Execute method for ImportDossierCommand
        /// </summary>
        /// <param name="sender">Object. Entity attached to the executed command</param>
        /// <param name="e">Event's arguments</param>
        private static void ImportDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageCategorieModule> e)
        {
            // The import first lets the user deal with unsaved edits; if that step returns false,
            // nothing is imported.
            if (!ImportCategorieDepuisDossierManager.EnregistrerAvantCommande(e.EntityView))
            {
                return;
            }

            Wait.ShowWaitStatus();

            ImportCategorieDepuisDossierManager importCategorieDepuisDossierManager = new ImportCategorieDepuisDossierManager();

            BusinessResult<bool> importCategorieDepuisDossierBR = importCategorieDepuisDossierManager.ImporterCategorieDepuisDossier();

            if (e.EntityView.CheckBusinessResult(importCategorieDepuisDossierBR) && importCategorieDepuisDossierBR.Value)
            {
                // Both caches are cleared before reloading so the list shows the imported
                // categories and rubrics rather than cached data.
                e.EntityView.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description).ViderCache();
                e.EntityView.CategorieDataProvider.ViderCache();
                e.EntityView.Manager.LoadExecutedDefault(sender);
            }
        }

        #endregion delegateCommand

        #region constructeur et méthodes de l'interface

        /// <summary>
        /// Initializes a new instance of the SaisieParametrageCategorieModule class.
        /// </summary>
        public SaisieParametrageCategorieModule()
        {
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_LoadExecuted);
            this.Manager.RefreshExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_RefreshExecuted);
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
            CurrentItemsProperty.PreviewFilter += new EventHandler<PreviewFilterEventArgs<SaisieParametrageCategorie.CategorieView>>(this.CurrentItemsProperty_PreviewFilter);
            EstParametrageEtalonActiveProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, bool>>(this.EstParametrageEtalonActiveProperty_Changing);
            EstParametrageEtalonActiveProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, bool>>(this.EstParametrageEtalonActiveProperty_Changed);
            CurrentItemsProperty.PreviewDeleteItems += new EventHandler<PreviewDeleteItemsEventArgs<SaisieParametrageCategorie.CategorieView>>(this.CurrentItemsProperty_PreviewDeleteItems);
            CurrentItemsProperty.DeleteRequestMessage += new EventHandler<DeleteRequestMessageEventArgs<SaisieParametrageCategorie.CategorieView>>(this.CurrentItemsProperty_DeleteRequestMessage);
            FiltreLibelleProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, string>>(this.FiltreLibelleProperty_Changed);
            FiltreTypeRubriqueProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique>>(this.FiltreTypeRubriqueProperty_Changed);

            this.NotificationManager.OnDemandeTraiterMessagesRecusEvent += new EventHandler<TraiterMessagesNotificationRecusEventArgs>(this.NotificationManager_OnDemandeTraiterMessagesRecusEvent);

            // Filtre "Afficher les rubriques étalon" présent le premier coup mais pas coché par défaut
            this.EstParametrageEtalonActive = false;
            this.FiltreLibelle = string.Empty;
            this.FiltreTypeRubrique = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique.Tous;
        }

        /// <summary>
        /// Method called when module is initialized
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // The first load happens here rather than in the constructor, once the module has been
            // initialised.
            this.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Methods used to apply to filter to the currentItems
        /// </summary>
        private void RaffraichirFiltres()
        {
            // Skipped when the list is empty or not yet loaded, so filter changes made in the
            // constructor before the first load do no work and show no wait status.
            if (this.CurrentItems != null && this.CurrentItems.Count > 0)
            {
                Wait.ShowWaitStatus();
                // Toggling Filtered off then on forces the view to re-run PreviewFilter over every
                // row; setting it to true alone while already true would leave the old filter
                // result in place.
                this.CurrentItems.Filtered = false;
                this.CurrentItems.Filtered = true;
            }
        }

        /// <summary>
        /// Méthode pour appliquer sur le CurrentItems les filtres qui ont été choisi en amont 
        /// exemple filtre libellé, filtre sur les rubriques étalons, filtre sur le type de la rubrique (Crédit ou Débit)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CurrentItemsProperty_PreviewFilter(object sender, PreviewFilterEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            // A row is shown only if it passes all four filters; the && chain stops at the first
            // one that rejects it, so cheaper or more common rejections placed earlier save the
            // later checks.
            if (this.FiltreEtalon(e)
                && this.FiltrerLibelle(e)
                && this.FiltreType(e)
                && FiltreSuppressionLogique(e))
            {
                e.Accept = true;
            }
            else
            {
                e.Accept = false;
            }
        }

        /// <summary>
        /// Method executed when FiltreLibelle property is changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FiltreLibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, string> e)
        {
            this.RaffraichirFiltres();
        }

        /// <summary>
        /// Méthode pour filtrer sur le libellé de la rubrique
        /// </summary>
        /// <param name="e">e</param>
        /// <returns>bool</returns>
        private bool FiltrerLibelle(PreviewFilterEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            var cultureCourante = System.Globalization.CultureInfo.CurrentCulture;

            // Comparison is a case-insensitive substring match under the current culture; an empty
            // or null filter lets every row through. For example, filter "ban" matches libellé
            // "Frais Bancaires".
            return this.FiltreLibelle.IsNullOrEmpty() 
                || e.EntityView.Libelle.ToUpper(cultureCourante).Contains(this.FiltreLibelle.ToUpper(cultureCourante));
        }

        /// <summary>
        /// Méthode executé lors que la propriété FiltreTypeRubrique est changé
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FiltreTypeRubriqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique> e)
        {
            this.RaffraichirFiltres();
        }

        /// <summary>
        /// Méthodes pour filtrer par rapport à la valeur du filtre sur le type de la rubrique
        /// </summary>
        /// <param name="e">e</param>
        /// <returns>bool</returns>
        private bool FiltreType(PreviewFilterEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            // A row with no Rubrique is always hidden, even when the filter is TousLesTypes,
            // because the type check is only reached inside this test.
            if (e.EntityView.Rubrique != null)
            {
                if (this.FiltreTypeRubrique == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique.Tous
                    || (this.FiltreTypeRubrique == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique.Sortie
                        && e.EntityView.Rubrique.TypeRubrique == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique.Debit)
                    || (this.FiltreTypeRubrique == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.FiltreTypeRubrique.Entree
                        && e.EntityView.Rubrique.TypeRubrique == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations.TypeRubrique.Credit))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Méthode pour filtrer les catégories supprimées en logique.
        /// </summary>
        /// <param name="e">catégorie</param>
        /// <returns>Est ce que la catégorie respecte les conditions pour être filtrée.</returns>
        private static bool FiltreSuppressionLogique(PreviewFilterEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            // The logical-deletion flag only hides rows of the file's own categories; reference
            // (EstEtalon) rows are kept whatever EstSupprime holds, and a row whose EstSupprime is
            // null is kept too.
            if (!e.EntityView.EstEtalon && e.EntityView.EstSupprime.HasValue)
            {
                return !e.EntityView.EstSupprime.Value;
            }

            return true;
        }

        /// <summary>
        /// Méthode pour vérifier si il est pas déjà en train d'éditer alors il demande à valider
        /// Méthode exécuté lors que la propriété ParametrageEtalonProperty est en train d'être changé
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void EstParametrageEtalonActiveProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, bool> e)
        {
            // Switching the reference-category option while a row is being edited first asks
            // whether to save, discard or abort; the property keeps its old value if the save
            // fails or the user cancels.
            if (this.CurrentItems.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        // CancelValue is the inverse of the save result, so a failed save leaves
                        // the option unchanged and the edited row still pending.
                        e.CancelValue = !this.Manager.SaveExecutedDefault(sender);
                        break;

                    case MessageBoxResult.No:
                        this.Manager.CancelExecutedDefault(sender);
                        break;

                    default:
                        e.CancelValue = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Méthode executé lors que la propriété ParametrageEtalonProperty est changé
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void EstParametrageEtalonActiveProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<Categorie>, SaisieParametrageCategorieModule, bool> e)
        {
            this.RaffraichirFiltres();
        }

        /// <summary>
        /// Méthode pour filtre par rapport à la valeur de la propriété ParametrageEtalon
        /// si la propriéte ParametrageEtalon est à true alors on peut afficher les rubriques étalon qui est transmise et en attente
        /// </summary>
        /// <param name="e">e</param>
        /// <returns>bool</returns>
        private bool FiltreEtalon(PreviewFilterEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            // Equivalent to "active, or the row is not a reference one": with the option off only
            // the file's own categories show, with it on both sets show.
            return (this.EstParametrageEtalonActive) || (!this.EstParametrageEtalonActive && !e.EntityView.EstEtalon);
        }

        /// <summary>
        /// Method executed when the current items are delete from the grid.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event's arguments</param>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            // A deletion that includes a reference category, alone or among other rows, is marked
            // handled unless an import is running; ImporterDepuisEtalon relies on that exception
            // to remove the reference row it replaces.
            if (e.DeleteItems.Any(rubrique => rubrique.EstEtalon))
            {
                if (!this.EstImportEnCours)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Method executed when asking for delete message.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event's arguments</param>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie.CategorieView> e)
        {
            // A multi-row deletion shows the count, a single one shows the row's libellé;
            // DeleteItems is assumed never empty here, since index 0 is read otherwise.
            if (e.DeleteItems.Count > 1)
            {
                e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorieForm.MessageSuppressionMultiple", e.DeleteItems.Count);
            }
            else
            {
                e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorieForm.MessageSuppressionUnique", e.DeleteItems[0].Libelle);
            }
        }

        /// <summary>
        /// Implémentation de l'interface pour le notificationManager
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">e</param>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // A notification that another screen changed the categories reloads the list, but only
            // after any pending edit has been resolved; a failed save or a cancel skips the reload
            // so the user's edits are not lost.
            bool traiter = true;

            // On regarde si une ligne est en cours d'edition, on demande si on valide ou si on annule.
            if (this.CurrentItems.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        traiter = this.Manager.SaveExecutedDefault(sender);
                        break;
                    case MessageBoxResult.No:
                        this.CancelEdit();
                        break;
                    default:
                    // Cancel and any other dialog result both leave traiter false.
                    case MessageBoxResult.Cancel:
                        traiter = false;
                        break;
                }
            }

            // On refraichit la liste si pas d'erreur engendree par le save
            if (traiter)
            {
                this.Manager.LoadExecutedDefault(this);
            }
        }
        #endregion constructeur et méthodes de l'interface

        #region Méthode sur les managers

        /// <summary>
        /// Executed method for loading process
        /// </summary>
        /// <param name="sender">Object. Entity attached to the executed method</param>
        /// <param name="e">ExecutedEventArgs. Event's arguments</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Loads the file's own categories together with the reference ones in a single list;
            // rows are told apart later through EstEtalon.
            BusinessResult<List<Categorie>> categorieDossierETalonBR = ServiceProviderHelper<ICategorieService>.Instance.ChargerListeCategorieDossierEtEtalon(this.DomaineId, this.DossierId);

            if (this.CheckBusinessResult(categorieDossierETalonBR) && categorieDossierETalonBR.Value != null)
            {
                // Initialise un favori inactif pour les catégories qui n'en ont pas
                for (int i = 0; i < categorieDossierETalonBR.Value.Count; i++)
                {
                    // Every category gets a Favori object, inactive by default and linked to the
                    // category's Id, so the save step can read a.Favori.EstActif without a null
                    // check on any loaded row.
                    if (categorieDossierETalonBR.Value[i].Favori == null)
                    {
                        categorieDossierETalonBR.Value[i].Favori = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori()
                        {
                            EstActif = false,
                            ProvenanceFavori = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris.Categorie,
                            LienProvenanceFavori = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.LienProvenanceFavori()
                            {
                                LienFortId = categorieDossierETalonBR.Value[i].Id,
                            }
                        };
                    }
                }

                this.CurrentEntities.LoadFrom(categorieDossierETalonBR.Value);
                // Sorting is re-applied after each load because LoadFrom replaces the contents of
                // the list.
                this.AppliquerTris();
            }
        }

        /// <summary>
        /// Appliquer les tris sur la liste.
        /// </summary>
        private void AppliquerTris()
        {
            // Affiche en premier les catégories Etalon avant les catégories spécifiques
            this.CurrentItems.SortDescriptions.Clear();
            // Ascending on the boolean EstEtalon puts false before true, so the file's own
            // categories come first and reference ones after, each group ordered by libellé.
            this.CurrentItems.SortDescriptions.Add(new SortDescription() { Direction = ListSortDirection.Ascending, PropertyName = "EstEtalon" });
            this.CurrentItems.SortDescriptions.Add(new SortDescription() { Direction = ListSortDirection.Ascending, PropertyName = SaisieParametrageCategorie.CategorieView.LibelleProperty.Name });

            if (this.CurrentItems.CurrentItem != null)
            {
                SaisieParametrageCategorie.CategorieView currentItem = this.CurrentItems.CurrentItem;
                // Moving to -1 and back re-selects the same item after the sort change so the grid
                // scrolls to it and raises the current-item change again.
                this.CurrentItems.MoveCurrentToPosition(-1);
                this.CurrentItems.MoveCurrentTo(currentItem);
            }
        }

        /// <summary>
        /// Executed method for refreshing process.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event's arguments</param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            bool refresh = true;

            if (this.CurrentItems.IsEditing)
            {
                // As in the notification handler, a failed save or an explicit Cancel stops the
                // reload.
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        refresh = this.Manager.SaveExecutedDefault(sender);
                        break;
                    case MessageBoxResult.No:
                        this.CancelEdit();
                        break;
                    case MessageBoxResult.Cancel:
                        refresh = false;
                        break;
                    default:
                        break;
                }
            }

            if (refresh)
            {
                this.Manager.LoadExecutedDefault(sender);
            }
        }

        /// <summary>
        /// Executed method for saving process.
        /// </summary>
        /// <param name="sender">Object. Entity attached to the executed method</param>
        /// <param name="e">Event's arguments</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            List<Guid> supprCategorieId = new List<Guid>();
            List<Guid> supprFavoriId = new List<Guid>();

            List<Rubrique> ajoutRubrique = new List<Rubrique>();
            List<Rubrique> modifRubrique = new List<Rubrique>();

            BusinessResult saveCategorieBR = new BusinessResult();

            // Gestion des suppressions
            foreach (Categorie currentDeletedCategorie in this.DeletedEntities)
            {
                // Only deletions of categories owned by the current domain and file are sent to
                // the service; reference rows removed from the list, for instance during an
                // import, are not deleted server side.
                if (currentDeletedCategorie.DomaineId == this.DomaineId && currentDeletedCategorie.DossierId.IsEqual(this.DossierId))
                {
                    supprCategorieId.Add(currentDeletedCategorie.Id);

                    if (currentDeletedCategorie.Favori != null)
                    {
                        supprFavoriId.Add(currentDeletedCategorie.Favori.Id);
                    }
                }
            }

            // Gestion des ajouts
            this.RechercherRubriquesAImporter(ajoutRubrique, modifRubrique);

            // Gestion des modifications
            if (!this.ModifiedEntities.IsNullOrEmpty())
            {
                // Every modified category whose favourite is now inactive has that favourite
                // deleted, including the placeholder favourites created at load time.
                supprFavoriId.AddRange(this.ModifiedEntities.Select(a => a.Favori)
                                                            .Where(a => a.EstActif.Equals(false))
                                                            .Select(a => a.Id)
                                                            .ToList());
            }

            // Suppression des Favoris associés aux supprimer
            if (!supprFavoriId.IsNullOrEmpty())
            {
                // Favourites are deleted first; if that fails, saveCategorieBR carries the failure
                // and categories and rubrics are not saved at all.
                saveCategorieBR = ServiceProviderHelper<IFavorisService>.Instance.SupprimerListeFavori(this.DossierId, supprFavoriId, ProvenanceFavoris.Categorie);
            }

            // Enregistrer les Rubriques et Categories
            if (saveCategorieBR.IsSuccess)
            {
                saveCategorieBR.Merge(ServiceProviderHelper<ICategorieService>.Instance.EnregistrerListeCategorieEtRubrique(this.DossierId, this.AddedEntities.ToList(), this.ModifiedEntities.ToList(), supprCategorieId, ajoutRubrique, modifRubrique));
                // SauvegardeCategorie gets the merged result so far and only re-saves active
                // favourites when everything before it succeeded.
                saveCategorieBR.Merge(SauvegardeCategorie(this.AddedEntities.ToList(), this.ModifiedEntities.ToList(), saveCategorieBR));
            }

            // Rafraichir le cache et recharger la liste si tout s'est bien passé.
            e.Success = this.CheckBusinessResult(saveCategorieBR);
            if (e.Success)
            {
                // On force le vidage du cache afin que la vue soit mise à jour
                this.CategorieDataProvider.ViderCache();

                if (!ajoutRubrique.IsNullOrEmpty() || !modifRubrique.IsNullOrEmpty())
                {
                    this.RubriqueDataProvider.ViderCache();
                }

                // Other screens listening for MajDossierCatComptaParEtalon reload their lists;
                // this screen listens for the same message type through its own
                // NotificationManager.
                this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.LibelleRubrique);
                this.NotificationManager.EnvoyerMessages();

                // On applique le tri après le save.
                this.AppliquerTris();
            }
        }
        #endregion method sur les managers

        #region méthodes privées
        /// <summary>
        /// Permet de rechercher les listes des rubriques à importer, réactiver ou modifier.
        /// </summary>
        /// <param name="listeRubriqueImport">La liste des rubriques à importer</param>
        /// <param name="listeRubriqueAReactiver">La liste des rubriques à réactiver</param>
        private void RechercherRubriquesAImporter(List<Rubrique> listeRubriqueImport, List<Rubrique> listeRubriqueAReactiver)
        {
            // P4DEV - Import des rubriques liées aux nouvelles catégories comptables étalon
            if (!this.AddedEntities.IsNullOrEmpty())
            {
                foreach (Categorie categorie in this.AddedEntities)
                {
                    // Added categories are matched to their row by Id to reach the rubric the row
                    // displays, which may belong to the reference file.
                    var categorieView = this.CurrentItems.FirstOrDefault(catView => catView.Id.IsEqual(categorie.Id));
                    if (categorieView != null)
                    {
                        // A logically deleted rubric is reactivated rather than copied, and only
                        // added once to the list even when several categories share it.
                        if (categorieView.Rubrique.EstSupprime)
                        {
                            if (!listeRubriqueAReactiver.Any(rub => rub.Id.IsEqual(categorie.RubriqueId)))
                            {
                                listeRubriqueAReactiver.Add(categorieView.Rubrique);
                                listeRubriqueAReactiver.Last().EstSupprime = false;
                            }
                        }
                        else if (this.DomaineId != categorieView.Rubrique.DomaineId || !this.DossierId.IsEqual(categorieView.Rubrique.DossierId))
                        {
                            // Enregistrement de la rubrique (s'il n'existe pas déjà sur le dossier).
                            Rubrique rubrique = listeRubriqueImport.FirstOrDefault(rub => rub.IdFonctionnel.IsEqual(categorieView.Rubrique.IdFonctionnel));

                            if (rubrique == null)
                            {
                                rubrique = RubriqueRules.DupliquerVersAutreDossier(this.DomaineId, this.DossierId, categorieView.Rubrique);
                                listeRubriqueImport.Add(rubrique);
                            }

                            categorie.RubriqueId = rubrique.Id;
                        }
                    }
                }
            }

            // P4DEV - Modification des rubriques liées aux nouvelles catégories comptables étalon
            if (!this.ModifiedEntities.IsNullOrEmpty())
            {
                foreach (Categorie categorie in this.ModifiedEntities)
                {
                    // Unlike the loop above, categorieView is used without a null check, so every
                    // modified entity is expected to still be in CurrentItems.
                    var categorieView = this.CurrentItems.FirstOrDefault(catView => catView.Id.IsEqual(categorie.Id));

                    if (categorieView.Rubrique.EstSupprime && !listeRubriqueAReactiver.Any(rub => rub.Id.IsEqual(categorie.RubriqueId)))
                    {
                            listeRubriqueAReactiver.Add(categorieView.Rubrique);
                            listeRubriqueAReactiver.Last().EstSupprime = false;
                    }
                }
            }
        }

        /// <summary>
        /// Permet de sauvegarder les listes des «Catégories».
        /// </summary>
        /// <param name="listeAjoutLibelleCategorie">La liste des 'Catégories' à ajouter</param>
        /// <param name="listeModificationLibelleCategorie">La liste des 'Catégories' à modifier</param>
        /// <param name="br">Mon business result</param>
        /// <returns>Renvoie le business result</returns>
        private static BusinessResult SauvegardeCategorie(List<Categorie> listeAjoutLibelleCategorie, List<Categorie> listeModificationLibelleCategorie, BusinessResult br)
        {
            BusinessResult categorieBR = new BusinessResult();
            // Starts from the previous result so a failure recorded earlier stops the favourite
            // save and is passed back to the caller.
            categorieBR.Merge(br);

            // s'il n'y a pas d'erreur, on réactive les favoris
            if (categorieBR.IsSuccess)
            {
                if (!listeAjoutLibelleCategorie.IsNullOrEmpty() || !listeModificationLibelleCategorie.IsNullOrEmpty())
                {
                    List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori> favoris = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Favori>();
                    // Only active favourites are saved; inactive ones were handled by deletion in
                    // Manager_SaveExecuted.
                    favoris.AddRange(listeAjoutLibelleCategorie.Select(a => a.Favori).Where(b => b.EstActif.Equals(true)).ToList());
                    favoris.AddRange(listeModificationLibelleCategorie.Select(a => a.Favori).Where(b => b.EstActif.Equals(true)).ToList());

                    if (!favoris.IsNullOrEmpty())
                    {
                        categorieBR.Merge(ServiceProviderHelper<IFavorisService>.Instance.EnregistrerFavori(favoris));
                    }
                }
            }

            return categorieBR;
        }

        /// <summary>
        /// Méthode pour traiter les messages recus.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            this.NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Permet d'afficher le formulaire pour modifier la categorie courante.
        /// </summary>
        private void ModifierCategorie()
        {
            // The form edits a copy, so cancelling it leaves the row untouched; values are copied
            // back only when the form returns a result.
            Categorie categorie = CategorieRules.Dupliquer(this.CurrentItems.CurrentItem.Entity);

            if (SaisieCategorieFormProxy.Instance.AfficherModale(categorie) != null)
            {
                this.CurrentItems.CurrentItem.SetValues(categorie, true);
                this.CurrentItems.CurrentItem.EndEdit();
            }
        }

        /// <summary>
        /// Permet d'importer un élément étalon depuis le dossier de l'utilisateur.
        /// </summary>
        private void ImporterDepuisEtalon()
        {
            // Set for the whole import so the deletion guard in
            // CurrentItemsProperty_PreviewDeleteItems lets the reference row be removed from the
            // list.
            this.EstImportEnCours = true;
            // Looks for a logically deleted own category with the same IdFonctionnel as the
            // selected reference row; finding one means it is reactivated instead of creating a
            // duplicate.
            var categorie = this.CurrentItems.FirstOrDefault(cat => cat.IdFonctionnel.IsEqual(this.CurrentItems.CurrentItem.IdFonctionnel) && (cat.EstSupprime.HasValue ? cat.EstSupprime.Value : false));

            // On réactive la catégorie supprimée en logique ou on importe une copie de la catégorie étalon
            if (categorie != null)
            {
                if (!categorie.IsEditing)
                {
                    categorie.BeginEdit();
                }

                categorie.EstSupprime = false;
                // The selected reference row is taken out of the list and the reactivated category
                // takes its place once the filters are re-applied.
                this.CurrentItems.RemoveCurrentItem();
                this.RaffraichirFiltres();

                this.CurrentItems.MoveCurrentTo(categorie);
            }
            else
            {
                // With no deleted copy to revive, a new category is duplicated into the current
                // domain and file; it keeps the selected row's rubric only when that rubric
                // already belongs to this file, otherwise RechercherRubriquesAImporter copies the
                // rubric at save time.
                var nouvelleCategorie = CategorieRules.DupliquerVersAutreDossier(this.DomaineId, this.DossierId, this.CurrentItems.CurrentItem.Entity);
                if (this.DomaineId == this.CurrentItems.CurrentItem.Rubrique.DomaineId && this.DossierId.IsEqual(this.CurrentItems.CurrentItem.Rubrique.DossierId))
                {
                    nouvelleCategorie.RubriqueId = this.CurrentItems.CurrentItem.Rubrique.Id;
                }
                
                this.CurrentItems.RemoveCurrentItem();
                this.CurrentItems.AddEntity(nouvelleCategorie);
                this.RaffraichirFiltres();
            }

            // Reset after both branches; no try/finally, so an exception during the import would
            // leave the flag set.
            this.EstImportEnCours = false;
        }

        #endregion methodes privées

        #region extendedGrid

        /// <summary>
        /// Export excel command
        /// </summary>
        public DelegateCommand ExcelCommand
        {
            get
            {
                if (this._excelCommand == null)
                {
                    this._excelCommand = new DelegateCommand("ExcelCommand", typeof(SaisieCategorieModule), this.ExcelCommand_Execute);
                }

                return this._excelCommand;
            }
        }

        /// <summary>
        /// Execute method for ExcelCommand
        /// </summary>
        /// <param name="parameter">Object. Entity attached to the executed command</param>
        private void ExcelCommand_Execute(object parameter)
        {
            ExtendedDataGrid extendedGrid = parameter as ExtendedDataGrid;
            // The read-only selection binding is removed during the export and restored in
            // finally, even if the export throws.
            Binding temp = extendedGrid.IsSelectionRowReadOnlyBinding;

            try
            {
                Wait.EnableWaitStatus();
                extendedGrid.IsSelectionRowReadOnlyBinding = null;
                ExtendedDataGridExportManager.ExportToExcel(extendedGrid);
            }
            finally
            {
                extendedGrid.IsSelectionRowReadOnlyBinding = temp;
                Wait.DisableWaitStatus();
            }
        }
        #endregion extendedGrid
    }
}
