namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System;
    using System.Linq;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieCategoriesServices;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Module des catégories des services
    /// </summary>
    public class SaisieCategoriesServicesModule : UIListModule<CategorieService, CategorieServiceView>
    {
        #region Ajout de lignes dans la grille

        /// <summary>
        /// Commande d'ajout d'une nouvelle ligne dans le control grille.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCategoriesServicesModule> AjouterLigneCommandProperty
            = new ViewCommandProperty<SaisieCategoriesServicesModule>("AjouterLigneCommand", AjouterLigneCommandExecuted);

        /// <summary>
        /// Commande déclenchée lors de l'ajout d'une nouvelle ligne de dans le control grille.
        /// </summary>
        /// <param name="sender">Objet source du déclenchement de la commande.</param>
        /// <param name="e">Paramètres transmis par l'objet déclencheur.</param>
        private static void AjouterLigneCommandExecuted(object sender, ViewCommandExecutedEventArgs<SaisieCategoriesServicesModule> e)
        {
            e.EntityView.Manager.AppendExecutedDefault(e.EntityView.CurrentItems);
        }

        /// <summary>
        /// Commande pour ajouter une nouvelle ligne dans le control grille.
        /// </summary>
        [Xaml]
        public ViewCommand AjouterLigneCommand
        {
            get
            {
                return this.GetValue(AjouterLigneCommandProperty);
            }
        }
        #endregion

        #region Suppression de ligne dans la grille

        /// <summary>
        /// Commande de suppression de ligne dans la grille.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCategoriesServicesModule> SupprimerLigneCommandProperty
            = new ViewCommandProperty<SaisieCategoriesServicesModule>("SupprimerLigneCommand", SupprimerLigneCommandExecuted);

        /// <summary>
        /// Commande déclenchée lors de la suppression d'une ligne de l'entité courante de la dataGridList.
        /// </summary>
        /// <param name="sender">Objet source du déclenchement de la commande.</param>
        /// <param name="e">Paramètres transmis par l'objet déclencheur.</param>
        private static void SupprimerLigneCommandExecuted(object sender, ViewCommandExecutedEventArgs<SaisieCategoriesServicesModule> e)
        {
            e.EntityView.Manager.DeleteExecutedDefault(e.EntityView.CurrentItems);
        }

        /// <summary>
        /// Commande pour supprimer la ligne courante de la grille.
        /// </summary>
        [Xaml]
        public ViewCommand SupprimerLigneCommand
        {
            get
            {
                return this.GetValue(SupprimerLigneCommandProperty);
            }
        }
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieCategoriesServicesModule"/>.
        /// </summary>
        public SaisieCategoriesServicesModule()
        {
            this.Manager.LoadExecuted += this.Manager_LoadExecuted;
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            CategorieServiceView.CodeProperty.Changing += this.CodeProperty_Changing;
            CurrentItemsProperty.PreviewDeleteItems += this.CurrentItemsProperty_PreviewDeleteItems;
            // Loads straight away, after the handlers above are attached, so the first load
            // already runs Manager_LoadExecuted.
            this.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Vérifie qu'il n'existe pas deux catégories de service avec le même code.
        /// </summary>
        /// <param name="sender">Le composant à l'origine de l'évennement.</param>
        /// <param name="e">Les arguments liés à l'évennement.</param>
        private void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CategorieService, CategorieServiceView, string> e)
        {
            // Rows still being added are skipped, and the match ignores case, so "abc" clashes
            // with an existing "ABC"; empty codes never count as duplicates.
            if (this.CurrentItems.Where(categorieService => !categorieService.IsAdding && !string.IsNullOrEmpty(categorieService.Code) && categorieService.Code.Equals(e.ProposedValue, StringComparison.OrdinalIgnoreCase)).Any())
            {
                // Raised from the Changing handler so the duplicate code is rejected before the
                // value is stored on the row.
                this.CheckBusinessError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieCategoriesServicesForm.ErreurCategorieServiceExistante");
            }
        }

        /// <summary>
        /// Gère l'événement "SaveExecuted"
        /// </summary>
        /// <param name="sender">l'objet source de l'événement.</param>
        /// <param name="e">arguments de l'événement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The cache is invalidated before the service call, so it is dropped even when the
            // save then fails.
            this.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).InvalideCacheCategorieService();
            // Added and modified rows go as whole entities, but deleted rows only by Id; all three
            // lists are sent in a single call.
            var businessResult = ServiceProviderHelper<IParametresTiersService>.Instance.EnregistrerListeCategorieService(this.AddedEntities, this.ModifiedEntities, this.DeletedEntities.Select(item => item.Id).ToList());
            this.CheckBusinessResult(businessResult);
        }

        /// <summary>
        /// Gère l'événement "Chargement de la liste des catégories de service"
        /// </summary>
        /// <param name="sender">l'objet source de l'événement.</param>
        /// <param name="e">arguments de l'événement.</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Shown before the service call so the user sees a wait status while the list loads.
            Wait.ShowWaitStatus();
            var categoriesDesServices = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeCategorieService();
            // A failed result or a null list leaves the grid as it was instead of loading an empty
            // list.
            if (this.CheckBusinessResult(categoriesDesServices) && categoriesDesServices.Value != null)
            {
                // Sorted by code ignoring case, so the grid opens in code order whatever order the
                // service returns.
                categoriesDesServices.Value.Sort(new TriCategoriesServicesParCode());
                this.CurrentEntities.LoadFrom(categoriesDesServices.Value);
            }
        }

        /// <summary>
        /// Vérifie si une catégorie de service est attachée à un service ou non.
        /// </summary>
        /// <param name="sender">L'objet source de l'événement.</param>
        /// <param name="e">Les arguments associés à l’évènement.</param>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<CategorieServiceView> e)
        {
            // Starts true and becomes false as soon as one selected category is in use; every item
            // is still checked so each in-use code gets its own warning.
            bool handled = true;
            foreach (var item in e.DeleteItems)
            {
                bool estUtilise = this.CategorieServiceEstUtilisee(item);
                if (estUtilise)
                {
                    this.CheckBusinessWarning(() => item.Code, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieCategoriesServicesForm.ErreurCategorieServiceUtilisee", item.Code);
                }

                handled = handled && !estUtilise;
            }

            // Setting Handled cancels the whole delete, so if one selected category is in use none
            // of them is removed.
            e.Handled = !handled;
        }

        /// <summary>
        /// Vérifie si une catégorie de service est attachée à un service.
        /// </summary>
        /// <param name="categorieService">La catégorie de service.</param>
        /// <returns>Vrai si la catégorie est utilisée dans un service, faux sinon.</returns>
        private bool CategorieServiceEstUtilisee(CategorieServiceView categorieService)
        {
            var businessResult = ServiceProviderHelper<IParametresTiersService>.Instance.CategorieServiceEstUtilise(categorieService.Id);
            // When the check itself fails the category counts as in use, so a service error blocks
            // the delete instead of allowing it.
            return !(this.CheckBusinessResult(businessResult)) || businessResult.Value;
        }

        #region ImprimeListeCategoriesService

        /// <summary>
        /// Événement appelé lorsque l'on souhaite imprimer la liste des catégories de service
        /// </summary>
        public event EventHandler<System.EventArgs> ImprimeListeCategoriesService;

        #region Expose command

        /// <summary>
        /// Expose la propriété de la commande ImprimerVersCommand.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieCategoriesServicesModule> ImprimerVersCommandProperty
            = new ViewCommandProperty<SaisieCategoriesServicesModule>(
                "ImprimerVersCommand",
                ImprimerVersCommandProperty_Execute,
                ImprimerVersCommandProperty_CanExecute);

        /// <summary>
        /// Execute la commande ImprimerVersCommand.
        /// </summary>
        /// <param name="sender">Le composant à l'origine de l'évennement.</param>
        /// <param name="e">Les arguments liés à l'évennement.</param>
        private static void ImprimerVersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieCategoriesServicesModule> e)
        {
            e.EntityView.DoImprimeListeCategoriesService();
        }

        /// <summary>
        /// Vérifie l'accès à la commande ImprimerVersCommand
        /// </summary>
        /// <param name="sender">Le composant à l'origine de l'évennement</param>
        /// <param name="e">Les arguments liés à l'évennement</param>
        private static void ImprimerVersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieCategoriesServicesModule> e)
        {
            // Printing is only offered when a row is selected; an empty grid therefore cannot be
            // printed.
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null;
        }
        #endregion

        /// <summary>
        /// Commande permettant d'imprimer la liste des catégories de service        
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand ImprimerVersCommand
        {
            get
            {
                return this.GetValue(ImprimerVersCommandProperty);
            }
        }

        /// <summary>
        /// Méthode permettant de déclancher l'event ImprimeListeCategoriesService   
        /// </summary>
        private void DoImprimeListeCategoriesService()
        {
            // Without a subscriber nothing happens; the form subscribes in its constructor.
            if (ImprimeListeCategoriesService != null)
            {
                this.ImprimeListeCategoriesService(this, new System.EventArgs());
            }
        }

        #endregion
    }
}
