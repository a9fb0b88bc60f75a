using System;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using System.Windows.Controls;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Créer ou modifier une donnée définition.
    /// </summary>
    public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        /// <summary>
        /// Drapeau indiquant le changement sur la propriété <see cref="DonneeDefinitionView.TypeDonnee"/>
        /// </summary>
        private bool _changementTypeDonnee;

        /// <summary>
        /// Drapeau indiquant le changement sur la propriété <see cref="DonneeDefinitionView.EstCalculee"/>
        /// </summary>
        private bool _changementEstCalculee;

        /// <summary>
        /// Instance de l'ObjectProvider.
        /// </summary>
        private static readonly IObjectProvider _objectProvider;

        #region ViewValueProperties //--------------------------------------------------------------------------

        /// <summary>
        /// LectureSeule.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewValueProperty<DonneeDefinitionCreerModifierModule, System.Boolean> LectureSeuleProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewValueProperty<DonneeDefinitionCreerModifierModule, System.Boolean>(
                "LectureSeule");


        /// <summary>
        /// Identifiant du module pour les préférences.
        /// </summary>
        private const String _idModule = "xFDDM";

        /// <summary>
        /// Indique si l'annulation du changement de type est en cours
        /// </summary>
        private Boolean _annulationTypeDonneeChanging = false;

        /// <summary>
        /// Indique si le type de donnée a été modifié sur le plan comptable
        /// </summary>
        private Boolean _estAvecModifPlanComptable = false;

        /// <summary>
        /// Indique si le type de donnée a été modifié sur un lien N/N
        /// </summary>
        private Boolean _estAvecModifLienNuple = false; 
        #endregion

        #region ViewFlagProperties //---------------------------------------------------------------------------

        /// <summary>
        /// Flag FiltreOuvert.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewValueProperty<DonneeDefinitionCreerModifierModule, System.Boolean> FiltreOuvertProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewValueProperty<DonneeDefinitionCreerModifierModule, System.Boolean>(
                "FiltreOuvert");
        #endregion

        #region Champs
        /// <summary>
        /// A flag with no default set, so it starts as false.
        /// </summary>
        private Boolean _testUiFormProxy;

        /// <summary>
        /// Flag telling whether the formula needs to be reloaded; it starts as false.
        /// </summary>
        private Boolean _rechargerFormule;

        /// <summary>
        /// Notification manager used by this module; it is null until something assigns it.
        /// </summary>
        private NotificationManager _notificationManager;
        #endregion // Champs

        #region Commandes

        /// <summary>
        /// Commande OuvrirFiltre.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> OuvrirFiltreCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "OuvrirFiltreCommand", OuvrirFiltreCommandProperty_Execute);

        /// <summary>
        /// Commande Dupliquer.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> DupliquerCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "DupliquerCommand", DupliquerCommandProperty_Execute, DupliquerCommandProperty_CanExecute);

        /// <summary>
        /// Commande AideEcran.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> AideEcranCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "AideEcranCommand", AideEcranCommandProperty_Execute);

        /// <summary>
        /// Commande Version.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> VersionCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "VersionCommand", VersionCommandProperty_Execute, VersionCommandProperty_CanExecute);

        /// <summary>
        /// Commande AdministrerClasseMetier.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> AdministrerClasseMetierCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "AdministrerClasseMetierCommand", AdministrerClasseMetierCommandProperty_Execute);

        /// <summary>
        /// Commande AdministrerNuple.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> AdministrerNupleCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "AdministrerNupleCommand", AdministrerNupleCommandProperty_Execute);

        /// <summary>
        /// Commande RechercherDonneeDefinition.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> RechercherDonneeDefinitionCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "RechercherDonneeDefinitionCommand", RechercherDonneeDefinitionCommandProperty_Execute, RechercherDonneeDefinitionCommandProperty_CanExecute);

        /// <summary>
        /// Commande NupleAffichage.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> NupleAffichageCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "NupleAffichageCommand", NupleAffichageCommandProperty_Execute);

        /// <summary>
        /// Commande AdministrerCleRelation.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> AdministrerCleRelationCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "AdministrerCleRelationCommand", AdministrerCleRelationCommandProperty_Execute);

        /// <summary>
        /// Commande AdministrerInitialisation.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule> AdministrerInitialisationCommandProperty =
            new ViewBase<ListOfEntities<DonneeDefinition>>.ViewCommandProperty<DonneeDefinitionCreerModifierModule>(
                "AdministrerInitialisationCommand", AdministrerInitialisationCommandProperty_Execute);
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static DonneeDefinitionCreerModifierModule()
        {
            // One object provider is created once for the whole class and shared by all instances;
            // it is built from a null argument.
            _objectProvider =
                new ObjectContext(null);

        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public DonneeDefinitionCreerModifierModule()
            : base(new UIModuleOption[] { UIListModuleOptions.ItemSaveMode })
        {
            // The list is kept sorted by business code in ascending order; the sort is added once
            // here, so every item added, refreshed or filtered later appears in that order.
            this.CurrentItems.SortDescriptions.Add(new System.ComponentModel.SortDescription(DonneeDefinitionView.CodeMetierProperty.Name, System.ComponentModel.ListSortDirection.Ascending));

            // All handlers are subscribed in the constructor and none is unsubscribed in this
            // class; the static property events below are shared by every view instance, so each
            // new module adds one more subscription to them.
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            this.Manager.RefreshExecuted += this.Manager_RefreshExecuted;
            this.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
            this.Manager.PreviewCommandCanExecute += this.Manager_PreviewCommandCanExecute;

            //Quand la lookup Nuple ou la lookup classeMetier se sont correctement initialisées,
            //on peut alors construire le modèle de champs
            ClasseMetierLookupModule.LookupEvents[DonneeDefinitionView.ClasseMetierIdProperty].Initialize += this.ClasseMetierLookupModule_Initialize;
            // The field model is built only when the class lookup or the tuple lookup reports that
            // it has finished initialising, because building it earlier would use lookups that are
            // not yet loaded.
            NupleLookupModule.LookupEvents[DonneeDefinitionView.NupleIdProperty].Initialize += this.NupleLookupModule_Initialize;

            // Changing and Changed are both hooked for most properties: Changing can still reject
            // or adjust the proposed value through the event argument, while Changed reacts to the
            // value once it is applied.
            DonneeDefinitionView.CodeMetierProperty.Changed += CodeMetierProperty_Changed;
            DonneeDefinitionView.EstDecomposableProperty.Changing += this.EstDecomposeProperty_Changing;

            DonneeDefinitionView.EstCalculeeProperty.Changing += this.EstCalculeeProperty_Changing;
            DonneeDefinitionView.EstCalculeeProperty.Changed += this.EstCalculeeProperty_Changed;

            DonneeDefinitionView.EstSurchargeablePlanComptableProperty.Changing += this.EstSurchargeablePlanComptableProperty_Changing;
            DonneeDefinitionView.EstSurchargeablePlanComptableProperty.Changed += this.EstSurchargeablePlanComptableProperty_Changed;

            DonneeDefinitionView.FormatProperty.Changing += this.FormatProperty_Changing;
            DonneeDefinitionView.FormatProperty.Changed += this.FormatProperty_Changed;
            DonneeDefinitionView.NupleIdProperty.Changing += this.NupleIdProperty_Changing;
            DonneeDefinitionView.NupleIdProperty.Changed += this.NupleIdProperty_Changed;

            // The data type handlers work with the _changementTypeDonnee and
            // _annulationTypeDonneeChanging flags, which the complementary type handlers also
            // read.
            DonneeDefinitionView.TypeDonneeProperty.Changing += this.TypeDonneeProperty_Changing;
            DonneeDefinitionView.TypeDonneeProperty.Changed += this.TypeDonneeProperty_Changed;

            DonneeDefinitionView.EstDansClasseMetierProperty.Changing += this.EstDansClasseMetierProperty_Changing;

            DonneeDefinitionView.EstDansClasseMetierProperty.Changed += this.EstDansClasseMetierProperty_Changed;

            DonneeDefinitionView.EstUniqueProperty.Changing += this.EstUniqueProperty_Changing;

            
            // Changes to the business class identifier are checked before and after they apply, in
            // the same way as the tuple identifier above.
            DonneeDefinitionView.ClasseMetierIdProperty.Changing += this.ClasseMetierIdProperty_Changing;
            DonneeDefinitionView.ClasseMetierIdProperty.Changed += this.ClasseMetierIdProperty_Changed;
            

            DonneeDefinitionView.TypeComplementaireProperty.Changing += TypeComplementaireProperty_Changing;
            DonneeDefinitionView.TypeComplementaireProperty.Changed += TypeComplementaireProperty_Changed;
            
            // Validation
            DonneeDefinitionView.DonneeDefinitionViewInstance.Validating +=DonneeDefinitionViewInstance_Validating;

            // Validation des surcharges de paramètres
            SurchargeDonneeDefinitionView.EstSurchargeableDomaineProperty.Changed += this.EstSurchargeableDomaineProperty_Changed;
            // Override changes are watched on SurchargeDonneeDefinitionView, not on the main view,
            // so changes to domain and folder override settings are validated as well.
            SurchargeDonneeDefinitionView.TypeSurchargeDossierProperty.Changed += this.TypeSurchargeDossierProperty_Changed;

            // Supprimer les clés de relation
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;


        }
        #endregion

        #region Événements

        /// <summary>
        /// Force le renseignement du flag de complémentaire automatique en cas de type compte
        /// </summary>
        /// <param name="sender">L'émetteur de l'événement</param>
        /// <param name="e">L'argument de l'événement</param>
        private void TypeComplementaireProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DonneeDefinition, DonneeDefinitionView, EnumTypeComplementaire> e)
        {
            // When the proposed complementary type is CompteComptable, the data type is forced to
            // Compte before the format is touched, so the format below is always set on an entity
            // already typed as an account.
            if (Equals(e.ProposedValue, EnumTypeComplementaire.Compte))
            {
                // Setting TypeDonnee from inside this handler can raise the TypeDonnee Changing
                // and Changed handlers in turn; the _annulationTypeDonneeChanging check just below
                // depends on what those handlers set.
                e.EntityView.TypeDonnee = EnumTypeDonnee.Compte;
                // On désactive les changements sur les formats si on vient de changer le type en compte
                if (_annulationTypeDonneeChanging == true)
                {
                    // While a data type change is being cancelled, the complementary type change
                    // itself is refused here, and the format is left unchanged, so the
                    // cancellation is not undone by a new automatic format.
                    e.CancelValue = true;
                    return;
                }

                // On met le format en format de compte
                e.EntityView.Format = GeneralesRules.FormatTypeCompte;
            }
        }

        /// <summary>
        /// Evenement sur le changement du type complémentaire
        /// </summary>
        /// <param name="sender">L'émetteur de l'événement</param>
        /// <param name="e">L'argument de l'événement</param>
        private void TypeComplementaireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, EnumTypeComplementaire> e)
        {
            // Si le type complémentaire vient d'être changé en type compte
            if (Equals(e.CurrentValue, EnumTypeComplementaire.Compte))
            {

                // On applique les changements automatiques pour un type compte
                e.EntityView.TypeDonnee = EnumTypeDonnee.Compte;

                // On met le format en format de compte
                e.EntityView.Format = GeneralesRules.FormatTypeCompte;
            }

        }


        /// <summary>
        /// Traitement au chargement du module.
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialisation runs first so that the module instances returned by
            // InstanceFor exist before the filter module is set up.
            base.OnInitialized();

            // The filter gets this module as its owner and the module identifier as its
            // preferences key, so saved filter preferences are stored under this screen's
            // identifier.
            this.FiltreModule.ModuleOwner = this;
            this.FiltreModule.IdModule = _idModule;
            // The filter changed event is static, so this subscription receives filter changes
            // raised from any filter instance, not only this module's own filter.
            FiltreDonneeDefinitionModule.FiltreDonneeDefinitionChanged += this.FiltreDonneeDefinitionModule_FiltreDonneeDefinitionChanged;

            // Changes made to a linked object through a lookup come through this notifier; the
            // handler takes the entity, its view and the nullable identifier of the linked object.
            this.InstanceFor<UINotifier<ModificationObjetLieEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?>>>(NotifierDescriptions<DonneeDefinition, DonneeDefinitionView, Guid?>.ModificationObjetLieParLookupNotifierDescription)
                .Notified += ModificationObjetLieEvent_Notified;
        }

        /// <summary>
        /// Module filtre des DonnéesDefinitions.
        /// </summary>
        public FiltreDonneeDefinitionModule FiltreModule
        {
            get
            {
                // No reference is stored here; each call asks InstanceFor for the module
                // registered under the filter description.
                return this.InstanceFor<FiltreDonneeDefinitionModule>(FiltreDonneeDefinitionModule.FiltreModuleDescription);
            }
        }

        #region Cycle de vie

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Delete is intercepted before the manager runs it: CanExecute is set to false so the
            // standard deletion does not happen, and SupprimerDonnee does the deletion its own way
            // instead.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                e.CanExecute = false;
                this.SupprimerDonnee();
            }

            // This is a separate check rather than an else branch, so both tests run for every
            // previewed command; only one can match a given command.
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                this.PositionnerFocusSurPremierComposant();
            }
        }

        /// <summary>
        /// Lance une recherche sur le nouveau filtre.
        /// </summary>
        /// <param name="sender">L'émetteur de l'événement.</param>
        /// <param name="e">L'argument de l'événement.</param>
        private void Manager_RefreshExecuted(Object sender, ExecutedEventArgs e)
        {
            // on vient de cliquer sur le bouton rafraichir, on ré-exécute la requete
            // selon les derniers paramètres de recherche.
            this.FiltreModule.AppliquerFiltre();
        }
        #endregion
        #endregion


    }
}
