using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module Administrer Arbre
    /// </summary>
    public class AdministrerArbreModule : UIItemModule<ParamMenu, ParamMenuView>
    {
        /// <summary>
        /// Flag pour le mode consultation
        /// </summary>
        private bool _estModeConsultation;

        /// <summary> Descripteur de la propriété RechercheArbre. </summary>
        public static readonly ViewValueProperty<AdministrerArbreModule, string> RechercheArbreProperty;

        /// <summary> Descripteur de la propriété MenuIdSelectionne. </summary>
        public static readonly ViewValueProperty<AdministrerArbreModule, Guid> MenuIdSelectionneProperty;

        /// <summary> Descripteur de la commande AfficherModifierMenu. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> AfficherModifierMenuCommandProperty;

        /// <summary> Descripteur de la commande VisualiserEcran. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> VisualiserEcranCommandProperty;

        /// <summary> Descripteur de la commande AideAjouterModifierArbre. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> AideAjouterModifierArbreCommandProperty;

        /// <summary> Descripteur de la commande AfficherEcranSelectionIcone. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> AfficherEcranSelectionIconeCommandProperty;

        /// <summary> Descripteur de la commande SupprimerIcone. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> SupprimerIconeCommandProperty;

        /// <summary> Descripteur de la commande Valider. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> ValiderCommandProperty;

        /// <summary> Descripteur de la commande Annuler. </summary>
        public static readonly ViewCommandProperty<AdministrerArbreModule> AnnulerCommandProperty;

        /// <summary>
        /// Gestionnaire des notifications
        /// </summary>
        private NotificationManager _notificationManager;

        #region Initialization

        /// <summary> Initialize the PropertyDescriptors. </summary>
        static AdministrerArbreModule()
        {
            RechercheArbreProperty = new ViewValueProperty<AdministrerArbreModule, string>("RechercheArbre");
            MenuIdSelectionneProperty = new ViewValueProperty<AdministrerArbreModule, Guid>("MenuIdSelectionne");

            AfficherModifierMenuCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("AfficherModifierMenuCommand",
                AfficherModifierMenuCommandProperty_Execute);

            VisualiserEcranCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("VisualiserEcranCommand",
                VisualiserEcranCommandProperty_Execute);

            AideAjouterModifierArbreCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("AideAjouterModifierArbreCommand",
                AideAjouterModifierArbreCommandProperty_Execute);

            AfficherEcranSelectionIconeCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("AfficherEcranSelectionIconeCommand",
                AfficherEcranSelectionIconeCommandProperty_Execute);

            SupprimerIconeCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("SupprimerIconeCommand",
                SupprimerIconeCommandProperty_Execute);

            ValiderCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("ValiderCommand",
                ValiderCommandProperty_Execute,
                ValiderCommandProperty_CanExecute);

            AnnulerCommandProperty = new ViewCommandProperty<AdministrerArbreModule>("AnnulerCommand",
                AnnulerCommandProperty_Execute);
        }

        /// <summary> Constructor. </summary>
        public AdministrerArbreModule()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;

            MenuIdSelectionneProperty.Changing += MenuIdSelectionneProperty_Changing;
            MenuIdSelectionneProperty.Changed += MenuIdSelectionneProperty_Changed;
            ParamArbreView.ParamArbreViewInstance.SetDefaultValues += ParamArbreViewInstance_SetDefaultValues;
            ParamArbreView.ParamArbreViewInstance.Validating += ParamArbreViewInstance_Validating;
            UIMenuLookupModule.LookupEvents[MenuIdSelectionneProperty].Initialize += UIMenuLookupModule_Initialize;
            ParamBrancheLookupModule.LookupEvents[ParamArbreView.BrancheOuvertureIdProperty].Initialize +=
                ParamBrancheLookupModule_Initialize;
            ParamEcranLookupModule.LookupEvents[ParamArbreView.EcranIdProperty].Initialize +=
                ParamEcranLookupModule_Initialize;

            ParamMenuView.ListeParamArbreDomProperty.DeleteRequestMessage += ListeParamArbreProperty_DeleteRequestMessage;
            ParamMenuView.ListeParamArbreStdProperty.DeleteRequestMessage += ListeParamArbreProperty_DeleteRequestMessage;

            ProcessusLookupModule.LookupEvents[ParamArbreView.ProcessusIdProperty].Initialize +=
                AdministrerArbreModule_Initialize;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            InstanceFor(NotifierAdministrerArbreDescription.MenuModifieNotifierDescription).Notified +=
                MenuModifie_Notified;
        }

        #endregion

        #region Events

        /// <summary>
        /// MenuIdSelectionneProperty changing
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">EventArgs</param>
        private void MenuIdSelectionneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ParamMenu>, AdministrerArbreModule, Guid> e)
        {
            // Pending changes are saved before the menu changes; if the save fails the change is
            // marked as handled.
            if (CurrentItem != null && CurrentItem.IsRecordable)
            {
                e.Handled = !e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
            }
        }

        /// <summary>
        /// MenuIdSelectionneProperty changed
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">EventArgs</param>
        private void MenuIdSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ParamMenu>, AdministrerArbreModule, Guid> e)
        {
            ChargerListeArbre();
        }

        /// <summary>
        /// Validation avant le Save des arbres
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void ParamArbreViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamArbre, ParamArbreView> e)
        {
            var entite = e.EntityView.Entity;
            var viewEntite = e.EntityView;
            var vuePerimetreBr = InstanceFor(VuePerimetreDataProvider.DataProviderDescription).ObtenirPerimetreParId(entite.PerimetreId);
            e.BusinessResult.Merge(vuePerimetreBr);

            // The name, duplicate and process checks run only if the scope of the tree was found.
            if (e.BusinessResult.IsSuccess)
            {
                // At standard scope the standard name is required; otherwise the DOM name is
                // required only for trees whose own scope is not standard.
                if (VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre))
                {
                    if (entite.NomAfficheStd == null || string.IsNullOrWhiteSpace(entite.NomAfficheStd.Titre))
                    {
                        e.BusinessResult.AddError(() => viewEntite.NomArbreSaisissable,
                            BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                            BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    }
                }
                else if (!VuePerimetresRules.EstPerimetreStandard(vuePerimetreBr.Value.TypePerimetre))
                {
                    if (entite.NomAfficheDom == null || string.IsNullOrWhiteSpace(entite.NomAfficheDom.Titre))
                    {
                        e.BusinessResult.AddError(() => viewEntite.NomArbreSaisissable,
                            BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                            BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    }

                }
                if (VerifierSaisieListeArbre(e.EntityView))
                {
                    e.BusinessResult.AddError(() => viewEntite.NomArbreSaisissable,
                       BusinessErrorKindsApplicationParametree.DonneeExisteDeja,
                       BusinessErrorResApplicationParametree.ParamArbre.NomExisteDeja);
                }
                if (GuidHelper.IsNullOrEmpty(e.EntityView.ProcessusId))
                {
                    e.BusinessResult.AddError(() => entite.ProcessusId,
                       BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                       BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
            }
        }

        /// <summary>
        /// Valeurs par défaut des nouveaux arbres
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        void ParamArbreViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamArbre, ParamArbreView> e)
        {
            // With one or zero trees in the list the order is 0, so a second tree added to a
            // one-tree list also gets 0; from two trees on, the order is the current maximum plus
            // one (orders 0, 3, 5 give 6). The .Value on the maximum throws if every order is
            // null.
            e.NewEntity.OrdreArbreDansMenu = CurrentItem.ListeArbreAAfficher.Count > 1
                ? CurrentItem.ListeArbreAAfficher.Max(pa => pa.OrdreArbreDansMenu).Value + 1
                : 0;
        }

        /// <summary>
        /// Avant la suppression d'un arbre
        /// </summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        void ListeParamArbreProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ParamArbreView> e)
        {
            // On ne gère pas de message spécifique lors de la suppression d'un arbre
            e.Message = null;
        }

        /// <summary>
        /// Event au moment du PreviewCommand
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">PreviewCommandEventArgs</param>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // In UI test mode every command managed through this hook is disabled.
            if (TestUiFormProxy)
            {
                e.CanExecute = false;
                return;
            }

            // Commandes ajouter, supprimer et annuler si le mode consultation est actif 
            // ou si le perimetre en cours n'est pas le bon (Travail Collaboratif).
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // Deleting a line of control data passes that list as the parameter; such deletes
                // keep the manager's own decision, and only tree deletes are restricted here.
                if (!ReferenceEquals(e.Parameter, CurrentItem.ListeArbreAAfficher?.CurrentItem?.ListeDonneeControle))
                {
                    // A tree can be deleted only outside consultation mode and only when it
                    // belongs to the active scope.
                    e.CanExecute = !_estModeConsultation && CurrentItem != null && CurrentItem.ListeArbreAAfficher != null
                                   && CurrentItem.ListeArbreAAfficher.CurrentItem != null
                                       ? GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, CurrentItem.ListeArbreAAfficher.CurrentItem.PerimetreId)
                                       : false;
                }
            }
            else if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                e.CanExecute = !_estModeConsultation;
            }
            else if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                e.CanExecute = !_estModeConsultation;
            }
        }

        /// <summary>
        /// Event au moment du PreviewExecuted
        /// </summary>
        /// <param name="sender">source</param>
        /// <param name="e">PreviewCommandEventArgs</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Ouverture de la modale de recherche de données
            if (e.Command.Equals(UIModuleManager.AppendCommand) &&
                ReferenceEquals(e.Parameter, CurrentItem.ListeArbreAAfficher?.CurrentItem?.ListeDonneeControle))
            {
                ParamDonneeDefinitionRechercherForm form = new ParamDonneeDefinitionRechercherForm
                {
                    ActionRetour = ldd =>
                    {
                        int index;
                        foreach (DonneeDefinition dd in ldd)
                        {
                            // Si la donnée n'a pas encore été ajoutée à la liste
                            if (!CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle.Any(dc => Equals(dc.DonneeDefinitionId, dd.Id)))
                            {
                                index = CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle.AddEntity(new ParamControleCouvertureArbre
                                {
                                    DonneeDefinitionId = dd.Id
                                });
                                // ClasseMetierId.Value throws for a definition without a business
                                // class.
                                CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle[index].ClasseId = dd.ClasseMetierId.Value;
                                CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle[index].Libelle = dd.Libelle;
                                CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle[index].PerimetreId = dd.PerimetreId;
                                CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle[index].CodeMetier = dd.CodeMetier;
                            }
                        }
                    },
                    BloquerLookupNuple = true,
                    BloquerLookupVersion = true,
                    EstDonneeCalulee = true,
                    EstMultiSelection = true
                };
                DonneeDefinitionRechercherFormProxy.Instance.ShowDialog(form);
                e.CanExecute = false;

                return;
            }

            // Verificartion que l'arbre en cours n'est pas référé par un paramMenu ou un paramArbre
            if (e.Command.Equals(UIModuleManager.DeleteCommand) && !CurrentItem.ListeArbreAAfficher.CurrentItem.IsAdding &&
                !ReferenceEquals(e.Parameter, CurrentItem.ListeArbreAAfficher.CurrentItem.ListeDonneeControle))
            {
                bool suppressionConfirmee = false;
                BusinessResult<bool> br = ServiceProviderHelper<IArbreAdministrationService>.Instance
                    .VerifierSuppressionArbre(CurrentItem.ListeArbreAAfficher.CurrentItem.ArbreId,
                        ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

                // The confirmation box is shown only if the server allows the delete; a refusal or
                // an error leaves the flag false, so the delete is cancelled.
                if (br.IsSuccess && br.Value)
                {
                    suppressionConfirmee = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerArbreForm.ConfirmationSuppressionArbre"), MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                }
                e.CanExecute = CheckBusinessResult(br) && suppressionConfirmee;
            }
        }

        /// <summary>
        /// Méthode helper pour traiter un événement
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The notification is sent only after a successful save.
            e.Success = Enregistrer();

            if (e.Success)
            {
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();
            }
        }

        /// <summary>
        /// Event au moment du Manager's RefreshExecuted
        /// Permet de traiter des cas particuliers avant d'appeler la méthode defaut
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement</param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            bool RechercheEnregistree = false;
            MessageBoxResult resultat = MessageBoxResult.No;
            // The question is asked only when there are changes to record; without changes the
            // answer counts as No, which cancels and reloads.
            if (this.IsRecordable)
            {
                resultat = DialogBox.ShowApplyUpdates();
            }
            if (resultat == MessageBoxResult.No)
            {
                this.Manager.CancelExecutedDefault(this);
                RechercheEnregistree = true;
            }
            else if (resultat == MessageBoxResult.Yes)
            {
                // With Cancel on the box neither branch runs and the list is not reloaded.
                RechercheEnregistree = this.Manager.SaveExecutedDefault(this);
            }

            if (RechercheEnregistree)
            {
                ChargerListeArbre();
            }
        }

        /// <summary>
        /// Tests UI de l'actualisation
        /// </summary>
        public bool TestUiFormProxy { get; internal set; }

        /// <summary>
        /// méthode helper pour traiter un événement
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private void UIMenuLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupMenu> e)
        {
            // Versionning - Ajout d'un filtre sur la version de chargement
            e.Params.VersionId = VersionId;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Initialisation à partir d'un objet de paramètre
        /// </summary>
        /// <param name="parametres">parametres</param>
        public void Initialiser(ParamAdministrerMenuForm parametres)
        {
            VersionId = parametres.VersionId;
            MenuIdSelectionne = parametres.MenuId;
            _estModeConsultation = parametres.EstModeConsultation;
        }

        /// <summary>
        /// Gets a value indicating si les informations DOM doivent être affichées (périmètre actif non standard)
        /// </summary>
        public bool DroitAffichageInfoDOM
        {
            get
            {
                return !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre);
            }
        }

        /// <summary>
        /// Versionning - Versionning - Commandes - Id de la version de chargement.
        /// Surchargé de la méthode VersionnerCommande (si null, appelle en Version Actif - sinon en Version de chargement)
        /// </summary>
        public Guid? VersionId { get; set; }

        /// <summary>
        /// Permet de recupérer le perimetre actif.
        /// </summary>
        public static Guid PerimetreEnCoursId
        {
            get { return ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif; }
        }

        /// <summary>
        /// Gets a value indicating si l'utilisateur peut modifier l'arbre (par défaut lecture seule)
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.Count")]
        [DependOn("CurrentItem.ListeParamArbreDom.Count")]
        [DependOn("MenuIdSelectionne")]
        public RightType DroitAccessibiliteDetail
        {
            get
            {
                // Read-only in consultation mode, when no menu is loaded, or when the menu has no
                // trees.
                return (_estModeConsultation || CurrentItem == null || CurrentItem.ListeArbreAAfficher == null
                    || CurrentItem.ListeArbreAAfficher.Count <= 0) ? RightType.ReadOnly : RightType.Update;
            }
        }

        /// <summary>
        /// Gets a value indicating si le pavé du périmètre en cours doit être affiché
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.Count")]
        [DependOn("CurrentItem.ListeParamArbreDom.Count")]
        [DependOn("MenuIdSelectionne")]
        public bool DroitAffichagePerimetreEnCours
        {
            get
            {
                return CurrentItem != null && CurrentItem.ListeArbreAAfficher != null && CurrentItem.ListeArbreAAfficher.Count > 0;
            }
        }

        /// <summary>
        /// Gets a value indicating si le lien contextuel est modifiable
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
        public bool DroitModificationContext
        {
            get
            {
                // Editable only for a tree that is not delivered and that belongs to the active
                // scope.
                return DroitModificationConfiguration && CurrentItem.ListeArbreAAfficher.CurrentItem != null
                && !CurrentItem.ListeArbreAAfficher.CurrentItem.EstLivre.GetValueOrDefault()
                    ? GuidHelper.IsEqual(PerimetreEnCoursId, CurrentItem.ListeArbreAAfficher.CurrentItem.PerimetreId)
                    : false;
            }
        }

        /// <summary>
        /// Gets a value indicating si l'utilisateur peut modifier le processus et le processus manuel
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
        public RightType DroitModificationProcessus
        {
            get
            {
                //On ne peut modifier le processus que si l'arbre fait partie de la liste des arbres modifiables ou s'il est en cours d'ajout
                if (CurrentItem?.ListeArbreAAfficher?.CurrentItem != null && _listeArbreIdBrancheExclusive != null)
                {
                    // The process is editable for trees in the exclusive-branch list when the
                    // detail is writable, or for a tree being added; it is read-only until that
                    // list has loaded.
                    if ((DroitAccessibiliteDetail == RightType.Update
                        && _listeArbreIdBrancheExclusive.Any(a => GuidHelper.IsEqual(a, CurrentItem.ListeArbreAAfficher.CurrentItem.ArbreId)))
                        || CurrentItem.ListeArbreAAfficher.CurrentItem.IsAdding)
                    {
                        return RightType.Update;
                    }
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets a value indicating si les éléments de paramétrages de l'onglet Configuration sont actifs pour modification
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
        public bool DroitModificationConfiguration
        {
            get
            {
                return !_estModeConsultation && CurrentItem?.ListeArbreAAfficher?.CurrentItem != null;
            }
        }

        /// <summary>
        /// Gets a value indicating si les éléments de paramétrages de l'onglet Configuration doivent être invisible (Checkbox bilan + sauvegarde)
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
        public bool EstPerimetreIdentiqueALarbre
        {
            get
            {
                return CurrentItem?.ListeArbreAAfficher?.CurrentItem != null
                    && GuidHelper.IsEqual(CurrentItem.ListeArbreAAfficher.CurrentItem.PerimetreId,
                                        ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            }
        }

        /// <summary>
        /// Gets a value indicating si on peut faire une previsualisation de l'écran.
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentItem.EcranId")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentItem.EcranId")]
        public bool EstPrevisualisationPossible
        {
            get
            {
                return CurrentItem != null && CurrentItem.ListeArbreAAfficher != null
                    && CurrentItem.ListeArbreAAfficher.CurrentItem != null
                    && CurrentItem.ListeArbreAAfficher.CurrentItem.EcranId.HasValue
                    && !GuidHelper.IsNullOrEmpty(CurrentItem.ListeArbreAAfficher.CurrentItem.EcranId.Value);
            }
        }

        /// <summary>
        /// Gets a value indicating si on peut modifier la donnée control de l'arbre.
        /// </summary>
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentItem.EstControleCouverture")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentItem.EstControleCouverture")]
        [DependOn("CurrentItem.ListeParamArbreStd.CurrentPosition")]
        [DependOn("CurrentItem.ListeParamArbreDom.CurrentPosition")]
        public RightType DroitModificationDonneeControle
        {
            get
            {
                // EstControleCouverture.Value throws if the coverage-control flag is null on a
                // tree of the active scope.
                return _estModeConsultation || !EstPerimetreIdentiqueALarbre ||
                    !CurrentItem.ListeArbreAAfficher.CurrentItem.EstControleCouverture.Value ? RightType.ReadOnly : RightType.Update;
            }
        }

        /// <summary>
        /// Gets or sets the MenuId du lookup pour identifier quel arbre il faut afficher à droite
        /// </summary>
        public string RechercheArbre
        {
            get { return GetValue(RechercheArbreProperty); }
            set { SetValue(RechercheArbreProperty, value); }
        }

        /// <summary>
        /// Gets or sets the MenuId du lookup pour identifier quel arbre il faut afficher à droite
        /// </summary>
        public Guid MenuIdSelectionne
        {
            get { return GetValue(MenuIdSelectionneProperty); }
            set { SetValue(MenuIdSelectionneProperty, value); }
        }

        /// <summary>
        /// Gets or sets la liste des ids d'arbres contenus dans des branches exclusives
        /// </summary>
        private List<Guid> _listeArbreIdBrancheExclusive { get; set; }

        /// <summary>
        /// Gets le gestionnaire des notifications
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use and kept for the life of the module.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Gets la commande AfficherModifierMenu.
        /// </summary>
        public ViewCommand AfficherModifierMenuCommand
        {
            get { return GetValue(AfficherModifierMenuCommandProperty); }
        }

        /// <summary>
        /// Affiche le formulaire permettant de modifier l'ecran d'accueil et les paramètres de personnalisation du menu
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void AfficherModifierMenuCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            // On enregistre les données pour indiquer si le changement de menu provoquera une perte ou non
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                AdministrerMenuFormProxy.Instance.ShowDialog(new ParamAdministrerMenuForm
                {
                    MenuId = (Guid)e.Parameter,
                    VersionId = e.EntityView.VersionId,
                    EstModeConsultation = e.EntityView._estModeConsultation
                });
                // Raising the property again reloads the trees, since the menu form may have
                // changed what is entered here.
                MenuIdSelectionneProperty.RaiseProperty(e.EntityView); // Changer le menu sélectionné, car les différentes saisies peuvent différer
                // Notifie la modification du menu afin que la page de lookup se rafraîchisse
                if (!e.EntityView._estModeConsultation)
                    e.EntityView.InstanceFor(NotifierDescriptions<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?>.ModificationObjetLieParLookupNotifierDescription)
                            .Notify(new ModificationObjetLieEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?>() { DescripteurPropriete = DevelopperApplicationModule.MenuIdEnCoursProperty });
            }
        }

        /// <summary>
        /// Gets la commande VisualiserEcran.
        /// </summary>
        public ViewCommand VisualiserEcranCommand
        {
            get { return GetValue(VisualiserEcranCommandProperty); }
        }

        /// <summary>
        /// Visualise l'écran en fonction des règles du Framework
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void VisualiserEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            Guid? ecranId = e.Parameter as Guid?;

            if (!GuidHelper.IsNullOrEmpty(ecranId))
            {
                e.EntityView.CheckBusinessResult(
                    ParamEcranHelper.VisualiserEcran(ecranId.Value,
                        UIVersionRules.ObtenirVersionIdPourChargement(e.EntityView.VersionId),
                        e.EntityView));
            }
        }


        /// <summary>
        /// Affecte le nom de l'icone choisie à un Arbre en fonction de la valeur du flag 'perimetreStandard'.
        /// </summary>
        /// <param name="arbreAModifier">Arbre à modifier avec le nouveau nom de son icone.</param>
        /// <param name="nouveauNomIcone">Nom de  l'icone.</param>
        /// <param name="perimetreStandard">Flag décrivant le perimétre de l'arbre 
        /// (true : perimétre standard, false : perimètre DOM).</param>
        private static void AffecterIconeArbrePourDomaine(ParamArbreView arbreAModifier, string nouveauNomIcone, bool perimetreStandard)
        {
            if (perimetreStandard)
            {
                // Clearing an icon that is already empty does nothing, so the tree is not put into
                // editing for no change.
                if ((nouveauNomIcone == null) && String.IsNullOrEmpty(arbreAModifier.ArbreCaracteristiqueStd.Icone))
                {
                    return;
                }
                arbreAModifier.ArbreCaracteristiqueStd.CheckEditState();
                arbreAModifier.ArbreCaracteristiqueStd.Icone = nouveauNomIcone;
            }
            else
            {
                if ((nouveauNomIcone == null) && String.IsNullOrEmpty(arbreAModifier.ArbreCaracteristiqueDom.Icone))
                {
                    return;
                }
                arbreAModifier.ArbreCaracteristiqueDom.CheckEditState();
                arbreAModifier.ArbreCaracteristiqueDom.Icone = nouveauNomIcone;
            }
        }

        /// <summary>
        /// Gets la commande AideAjouterModifierArbre.
        /// </summary>
        public ViewCommand AideAjouterModifierArbreCommand
        {
            get { return GetValue(AideAjouterModifierArbreCommandProperty); }
        }

        /// <summary>
        /// Affiche l'aide contextuelle de la fenêtre actuelle.
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void AideAjouterModifierArbreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.AdministrerArbreForm.AideContextuelle");
        }

        /// <summary>
        /// Gets the AfficherEcranSelectionIconeCommand command.
        /// </summary>
        public ViewCommand AfficherEcranSelectionIconeCommand
        {
            get { return GetValue(AfficherEcranSelectionIconeCommandProperty); }
        }

        /// <summary>
        /// Affiche le formulaire permettant de sélectionner une icone d'Arbre
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void AfficherEcranSelectionIconeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            string nomIcone = String.Empty;
            bool perimetreStandard = VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre);
            if (perimetreStandard)
            {
                nomIcone = SelectionIconeCategorieFormProxy.Instance.AfficherModale(
                     e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem.ArbreCaracteristiqueStd.Icone);
                // An empty answer from the icon dialog leaves the icon unchanged; clearing goes
                // through SupprimerIcone.
                if (!String.IsNullOrEmpty(nomIcone))
                {
                    AffecterIconeArbrePourDomaine(e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem, nomIcone, perimetreStandard);
                }
            }
            else
            {
                nomIcone = SelectionIconeCategorieFormProxy.Instance.AfficherModale(
                     e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem.ArbreCaracteristiqueDom.Icone);
                if (!String.IsNullOrEmpty(nomIcone))
                {
                    AffecterIconeArbrePourDomaine(e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem, nomIcone, perimetreStandard);
                }
            }
        }

        /// <summary>
        /// Gets la commande SupprimerIcone.
        /// </summary>
        public ViewCommand SupprimerIconeCommand
        {
            get { return GetValue(SupprimerIconeCommandProperty); }
        }

        /// <summary>
        /// Supprime l'icone associée à l'arbre en cours d'édition.
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void SupprimerIconeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            bool perimetreStandard = VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre);
            AffecterIconeArbrePourDomaine(e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem, null, perimetreStandard);
        }
        /// <summary>
        /// Gets la commande Valider.
        /// </summary>
        public ViewCommand ValiderCommand
        {
            get { return GetValue(ValiderCommandProperty); }
        }

        /// <summary>
        /// Détermine si le nouvel onglet peut-être validé
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerArbreModule> e)
        {
            e.CanExecute = !e.EntityView._estModeConsultation;
        }

        /// <summary>
        /// Valider les changements effectués dans la fenêtre.
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            // The other screens are notified and the dialog closed only after a successful save.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                var notifier = e.EntityView.InstanceFor(NotifierAdministrerArbreDescription.ArbreAjouteNotifierDescription);

                notifier.Notify(new SelectionIdChangedEventArgs
                {
                    IdSelectionne = e.EntityView.CurrentItem.ListeArbreAAfficher.CurrentItem?.ArbreId
                });

                // Déclenche la fermeture de la fenêtre : Doit être fait après l'enregistrement des modification sinon la fenêtre sera supprimée
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Gets la commande Annuler.
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }

        /// <summary>
        /// Annuler les changements effectués dans la fenêtre
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerArbreModule> e)
        {
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Charger la liste des arbres en fonction de l'Id du menu
        /// </summary>
        private void ChargerListeArbre()
        {
            List<Guid> listePerimetreIdAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise;
            Guid perimetreIdActif = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
            Guid? versionId = UIVersionRules.ObtenirVersionIdPourChargement(VersionId);

            //Fonction lourde, on la fait appeler en asynchrone pour limiter la course au spinner
            Task<BusinessResult<List<Guid>>> tacheListeArbreIdBranche = Task.Run(() =>
                         ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamArbreIdProcessusModifiable(listePerimetreIdAutorise, perimetreIdActif, versionId));

            Wait wait = new Wait();
            Wait.EnableWaitStatus();
            wait.Start(WaitOptions.None, 3, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerArbreForm.FormTitle")
                                               , ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerArbreForm.JaugeRecupArbre"));
            try
            {
                var br = ServiceProviderHelper<IMenuAdministrationService>.Instance.ObtenirParametrageMenu(MenuIdSelectionne,
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, UIVersionRules.ObtenirVersionIdPourChargement(VersionId));
                if (CheckBusinessResult(br))
                {
                    CurrentEntity = br.Value;
                    HashSet<Guid> listeDonneeCouvertureId = new HashSet<Guid>();
                    CurrentItem.ListeArbreAAfficher.ForEach(a =>
                    {
                        // The HashSet removes duplicates, so a definition used by several trees is
                        // requested only once.
                        listeDonneeCouvertureId.AddRange(a.ListeDonneeControle
                            .Select(dc => dc.DonneeDefinitionId));
                    });
                    wait.ProgressOne();

                    wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerArbreForm.JaugeRecupCtrlCouvCpt");
                    // With no control data at all, the definitions service is not called and the
                    // gauge advances only one of its three steps.
                    if (listeDonneeCouvertureId.Count > 0)
                    {
                        BusinessResult<List<DonneeDefinition>> listeDonneeDefinitionBr = ServiceProviderHelper<IParametrerDonneesService>.Instance
                            .ObtenirListeDonneeDefinitionPourDonneeDefinitionId(listeDonneeCouvertureId, false,
                                false, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                        wait.ProgressOne();

                        wait.Status = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerArbreForm.JaugeAjoutInfoDonnee");
                        if (CheckBusinessResult(listeDonneeDefinitionBr) && listeDonneeDefinitionBr.Value.Count > 0)
                        {
                            CurrentItem.ListeArbreAAfficher.ForEach(a =>
                            {
                                a.ListeDonneeControle.ForEach(dc =>
                                {
                                    // First throws when a control data id has no matching
                                    // definition in the returned list, so every id collected above
                                    // must come back from the service whenever the list is not
                                    // empty.
                                    var checkedElement = listeDonneeDefinitionBr.Value.First(d => Equals(d.Id, dc.DonneeDefinitionId));
                                    // ClasseMetierId.Value throws for a definition without a
                                    // business class.
                                    dc.ClasseId = checkedElement.ClasseMetierId.Value;
                                    dc.CodeMetier = checkedElement.CodeMetier;
                                    dc.Libelle = checkedElement.Libelle;
                                    dc.PerimetreId = checkedElement.PerimetreId;
                                });
                            });
                        }
                    }
                }

                // The service call started on another thread before the wait gauge opened runs
                // alongside the menu load; waiting here keeps it inside the try, so the gauge is
                // stopped even if that task faults.
                Task.WaitAll(tacheListeArbreIdBranche);
            }
            finally
            {
                wait.Stop();
                Wait.DisableWaitStatus();
            }

            // Result is read only after the gauge is stopped. If the task faulted, WaitAll already
            // threw inside the try and this line is never reached; if the result fails its check,
            // the previous list of modifiable trees is kept.
            if (CheckBusinessResult(tacheListeArbreIdBranche.Result))
            {
                _listeArbreIdBrancheExclusive = tacheListeArbreIdBranche.Result.Value;
            }
        }

        /// <summary>
        /// Enregistrer les arbres.
        /// </summary>
        /// <returns>True si l'enregistrement a eu lieu, sinon False</returns>
        private bool Enregistrer()
        {
            IList<ParamArbre> listeArbreAAjouter = new List<ParamArbre>();
            IList<ParamArbre> listeArbreAModifier = new List<ParamArbre>();
            IList<ParamArbre> listeArbreASupprimer = new List<ParamArbre>();
            ConstituerListeArbreParAction(ref listeArbreAAjouter, ref listeArbreAModifier, ref listeArbreASupprimer);

            if (listeArbreAAjouter.Count > 0 || listeArbreAModifier.Count > 0 || listeArbreASupprimer.Count > 0)
            {
                Dictionary<Guid, IEnumerable<Guid>> dicoAjouter = new Dictionary<Guid, IEnumerable<Guid>>();
                Dictionary<Guid, IEnumerable<Guid>> dicoSupprimer = new Dictionary<Guid, IEnumerable<Guid>>();
                // This runs with the full list of modified trees, before the folder-scope filter
                // below narrows that list, so control data changes are prepared for every modified
                // tree.
                PreparerEnregistrement(dicoAjouter, dicoSupprimer, listeArbreAModifier);

                IList<NomAffiche> listeNomAfficheAModifier = new List<NomAffiche>();
                Dictionary<Guid, ParamArbreCaracteristique> dicoCaracteristique = new Dictionary<Guid, ParamArbreCaracteristique>();
                if (Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre,
                    EnumPerimetre.CodeDossier))
                {
                    foreach (var arbreView in CurrentItem.ListeParamArbreDom
                        .Where(a => !Equals(a.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif))
                        .Where(a => a.ArbreCaracteristiqueDom.EstEnModification || a.NomAfficheDom.EstEnModification))
                    {
                        if (arbreView.NomAfficheDom.EstEnModification)
                        {
                            listeNomAfficheAModifier.Add(arbreView.NomAfficheDom.Entity);
                        }
                        if (arbreView.ArbreCaracteristiqueDom.EstEnModification)
                        {
                            // Add throws on a duplicate key, so each tree id must appear only once
                            // in the DOM list.
                            dicoCaracteristique.Add(arbreView.ArbreId, arbreView.ArbreCaracteristiqueDom.Entity);
                        }
                    }
                    // At folder scope only trees whose menu content belongs to the active scope
                    // are sent as modified; changes to trees from other scopes go only through
                    // display names and characteristics collected above.
                    listeArbreAModifier = listeArbreAModifier.Where(a => Equals(a.PerimetreContenuMenuId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)).ToList();
                }

                BusinessResult br = ServiceProviderHelper<IArbreAdministrationService>.Instance.EnregistrerListeParamArbre(CurrentItem.Entity.MenuId, listeArbreAAjouter,
                                                                                    listeArbreAModifier, listeArbreASupprimer,
                                                                                    dicoAjouter, dicoSupprimer,
                                                                                    listeNomAfficheAModifier, dicoCaracteristique,
                                                                                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                if (CheckBusinessResult(br))
                {
                    // La liste des formules a été sauvegardée
                    // Suppression du cache du CombinedDataProvider
                    InstanceFor(ParamArbreDataProvider.DataProviderDescription).ClearCache();
                    InstanceFor(ProcessusDataProvider.DataProviderDescription).ClearCache();

                    //Declenche un changement sur la branche en tant que donnee lié dans le plan comptable
                    InstanceFor(NotifierDescriptions<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?>.ModificationObjetLieParLookupNotifierDescription)
                        .Notify(new ModificationObjetLieEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?>()
                        { DescripteurPropriete = DevelopperApplicationModule.ArbreIdEnCoursProperty });

                    // Newly added trees are recorded as modifiable so their process stays editable
                    // without a reload; this throws if the list was never loaded.
                    _listeArbreIdBrancheExclusive.AddRange(listeArbreAAjouter.Select(a => a.ArbreId));
                }
                else
                {
                    return false;
                }
            }
            // Returns true when nothing changed, so a save without edits still counts as a
            // success.
            return true;
        }

        /// <summary>
        /// Prépare la liste des données de controles à ajouter et à enlever pour l'enregistrement des modifications
        /// </summary>
        /// <param name="dicoArbreModifieListeDonneeControleAjoute">Dictionnaire qui à un ArbreId lie tous les DonneeDefinitionId ajouter à la liste des contrôles</param>
        /// <param name="dicoArbreModifieListeDonneeControleSupprime">Dictionnaire qui à un ArbreId lie tous les DonneeDefinitionId supprimer à la liste des contrôles</param>
        /// <param name="listeArbreAModifier">Liste des arbre à modifier</param>
        private void PreparerEnregistrement(Dictionary<Guid, IEnumerable<Guid>> dicoArbreModifieListeDonneeControleAjoute,
                                            Dictionary<Guid, IEnumerable<Guid>> dicoArbreModifieListeDonneeControleSupprime,
                                            IEnumerable<ParamArbre> listeArbreAModifier)
        {
            List<Guid> listeArbreCaracteristiqueIdAVerifier = new List<Guid>();
            bool estNiveauDom = ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDossier;
            foreach (var unArbre in listeArbreAModifier)
            {
                // On regarde les éléments modifiés dans la liste des données de controle
                if (estNiveauDom)
                {
                    // Dictionary.Add throws if the same tree id reaches this loop twice; First
                    // throws if the modified tree is missing from the DOM list.
                    dicoArbreModifieListeDonneeControleAjoute.Add(unArbre.ArbreId,
                        ParamArbreView.ListeDonneeControleProperty.GetAddedItems(
                            CurrentItem.ListeParamArbreDom.First(a => Equals(a.ArbreId, unArbre.ArbreId)).ListeDonneeControle)
                        .Select(dc => dc.DonneeDefinitionId));
                    dicoArbreModifieListeDonneeControleSupprime.Add(unArbre.ArbreId,
                        ParamArbreView.ListeDonneeControleProperty.GetRemovedItems(
                            CurrentItem.ListeParamArbreDom.First(a => Equals(a.ArbreId, unArbre.ArbreId)).ListeDonneeControle)
                        .Select(dc => dc.DonneeDefinitionId));

                    listeArbreCaracteristiqueIdAVerifier.AddRange(new List<Guid> { unArbre.ArbreCaracteristiqueDom.Id });
                }
                else
                {
                    dicoArbreModifieListeDonneeControleAjoute.Add(unArbre.ArbreId,
                        ParamArbreView.ListeDonneeControleProperty.GetAddedItems(
                            CurrentItem.ListeParamArbreStd.First(a => Equals(a.ArbreId, unArbre.ArbreId)).ListeDonneeControle)
                        .Select(dc => dc.DonneeDefinitionId));
                    dicoArbreModifieListeDonneeControleSupprime.Add(unArbre.ArbreId,
                        ParamArbreView.ListeDonneeControleProperty.GetRemovedItems(
                            CurrentItem.ListeParamArbreStd.First(a => Equals(a.ArbreId, unArbre.ArbreId)).ListeDonneeControle)
                        .Select(dc => dc.DonneeDefinitionId));

                    listeArbreCaracteristiqueIdAVerifier.AddRange(new List<Guid> { unArbre.ArbreCaracteristiqueStd.Id });
                }

                // The id list is never cleared between loop turns, so each call checks the
                // characteristics of this tree and of every tree seen before it.
                BusinessResult<List<Guid>> resultatParametrageEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance
                    .ObtenirListeElementIdDansVersionEnCours(listeArbreCaracteristiqueIdAVerifier, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                if (CheckBusinessResult(resultatParametrageEnCoursBr))
                {
                    // Si l'arbre n'est pas en cours de paramétrage, on génère une nouvelle ExpressionPrevisionnelleId afin de forcer le contrôle en production
                    ParamArbreView arbreNonParametrableEnCours = CurrentItem.ListeArbreAAfficher.FirstOrDefault(a => Equals(a.ArbreId, unArbre.ArbreId)
                                                                 && !resultatParametrageEnCoursBr.Value.Any(p => Equals(estNiveauDom ? a.ArbreCaracteristiqueDom.Id : a.ArbreCaracteristiqueStd.Id, p)));
                    if (arbreNonParametrableEnCours != null)
                    {
                        ParamArbreCaracteristiqueView caracterisitiqueArbreAMettreAJour = estNiveauDom ? arbreNonParametrableEnCours.ArbreCaracteristiqueDom : arbreNonParametrableEnCours.ArbreCaracteristiqueStd;
                        if (caracterisitiqueArbreAMettreAJour != null)
                        {
                            caracterisitiqueArbreAMettreAJour.ConditionAffichageFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constitue la liste des Arbres à ajouter/modifier/supprimer
        /// </summary>
        /// <param name="listeArbreAAjouter">Liste d'arbre à ajouter</param>
        /// <param name="listeArbreAModifier">Liste d'arbre à modifier</param>
        /// <param name="listeArbreASupprimer">Liste d'arbre à supprimer</param>
        private void ConstituerListeArbreParAction(ref IList<ParamArbre> listeArbreAAjouter,
                                                   ref IList<ParamArbre> listeArbreAModifier,
                                                   ref IList<ParamArbre> listeArbreASupprimer)
        {
            if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDossier)
            {
                listeArbreAAjouter = ParamMenuView.ListeParamArbreDomProperty.GetAddedItems(CurrentItem.ListeParamArbreDom);
                listeArbreAModifier = ParamMenuView.ListeParamArbreDomProperty.GetModifiedItems(CurrentItem.ListeParamArbreDom);
                listeArbreASupprimer = ParamMenuView.ListeParamArbreDomProperty.GetRemovedItems(CurrentItem.ListeParamArbreDom);
            }
            else
            {
                listeArbreAAjouter = ParamMenuView.ListeParamArbreStdProperty.GetAddedItems(CurrentItem.ListeParamArbreStd);
                listeArbreAModifier = ParamMenuView.ListeParamArbreStdProperty.GetModifiedItems(CurrentItem.ListeParamArbreStd);
                listeArbreASupprimer = ParamMenuView.ListeParamArbreStdProperty.GetRemovedItems(CurrentItem.ListeParamArbreStd);
            }
        }

        /// <summary>
        /// Vérifie qu'il n'y ait pas déjà un autre arbre ayant le même nom
        /// </summary>
        /// <param name="arbre">Arbre dont on souhaite vérifier le nom </param>
        /// <returns>vrai s'il y a déjà un arbre avec ce nom</returns>
        private bool VerifierSaisieListeArbre(ParamArbreView arbre)
        {
            // Both sides are stripped of accents, lower-cased with the UI culture and trimmed, so
            // "Écran " and "ecran" count as the same name; the tree being checked is skipped by
            // its id.
            string nomAModifier = arbre.NomAAfficher.WithoutAccent().ToLower(CultureInfo.CurrentUICulture).Trim();
            return CurrentItem.ListeArbreAAfficher.Any(a => !GuidHelper.IsEqual(a.ArbreId, arbre.ArbreId)
                && string.Equals(a.NomAAfficher.WithoutAccent().Trim().ToLower(CultureInfo.CurrentUICulture), nomAModifier));
        }

        private void SelectionnerEcran(Guid? ecranId)
        {
            // Choosing the screen already set only raises the property, so the display refreshes
            // without opening an edit.
            if (ecranId.HasValue && !GuidHelper.IsEqual(CurrentItem.ListeArbreAAfficher.CurrentItem.EcranId, ecranId))
            {
                CurrentItem.ListeArbreAAfficher.CurrentItem.CheckEditState();
                CurrentItem.ListeArbreAAfficher.CurrentItem.EcranId = ecranId;

            }
            else
            {
                ParamArbreView.EcranIdProperty.RaiseProperty(CurrentItem.ListeArbreAAfficher.CurrentItem);
            }
        }

        #endregion Méthodes


        /// <summary>
        /// méthode helper pour traiter un événement
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private void ParamBrancheLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamBranche> e)
        {
            if (CurrentItem != null && CurrentItem.ListeArbreAAfficher != null && CurrentItem.ListeArbreAAfficher.CurrentItem != null)
            {
                e.Params.ArbreId = CurrentItem.ListeArbreAAfficher.CurrentItem.ArbreId;
            }

            e.Params.VersionId = VersionId;  // Ajout de la version en cours
        }

        /// <summary>
        /// Initialisation du lookup des écrans
        /// </summary>
        /// <param name="sender">source de l'événement</param>
        /// <param name="e">argument de l'événement </param>
        private void ParamEcranLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamEcran> e)
        {
            e.Params.ListePerimetreAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise;
            e.Params.ActionRetour = SelectionnerEcran;
            // Menu screens are excluded from the choices, and the lookup shows no add button.
            e.Params.ListeTypeEcranAExclure = new List<EnumTypeEcran> { EnumTypeEcran.Menu };
            e.Params.CommandeBoutonAjouter = null;
        }

        private void AdministrerArbreModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupProcessus> e)
        {
            e.Params.MasquerProcessusManuel = true;
        }

        /// <summary>
        /// MenuModifie_Notified, permet de détecter un changement de la liste d'arbre en fonction du menu selectionné
        /// </summary>
        /// <param name="sender">Le notifier</param>
        /// <param name="e">Les arguments de l'événement</param>
        private void MenuModifie_Notified(object sender, MenuModifieEventArgs e)
        {
            if (e.ListeArbre != null)
            {
                //changement de la liste std alors que l'utilisateur se trouve en dossier il ne se voit pas les modifications
                //on précise alors quelle liste on veut. Pas même s'il y a une gestion des couches
                CurrentEntity.ListeParamArbreStd = e.ListeArbre;
                CurrentItem.Refresh();
                CurrentItem.ListeParamArbreStd.SortDescriptions.Add(new SortDescription(ParamArbreView.OrdreArbreDansMenuProperty.Name, ListSortDirection.Ascending));
            }
        }
    }
}
