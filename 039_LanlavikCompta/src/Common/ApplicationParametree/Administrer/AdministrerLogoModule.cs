/*
 * Manages an editable list of logos shown in a dialog. Initialiser loads the logos from
 * IArbreAdministrationService, moves those from other perimeters under the active one with fresh
 * Ids, sorts them by name and selects the requested logo. Choosing a file sets CheminFichier: its
 * Changing handler checks that the file exists and is small enough, and its Changed handler reads
 * the bytes into FichierLogo. Saving sends the pending changes to the service, clears the logo
 * cache and notifies others. Valider then hands the current logo to the parameter's callback and
 * closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System.IO;
using SysWin = System.Windows;
using SysDraw = System.Drawing;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class AdministrerLogoModule : UIListModule<ParamLogo, ParamLogoView>
    {

        #region Constantes

        /// <summary>
        /// The limit is in bytes and is compared with `&gt;=`, so a 20000-byte file is rejected and
        /// a 19999-byte file is accepted. Divided by 1000 with integer division, it gives the 20
        /// that the messages show.
        /// </summary>
        private const int tailleMaxLogo = 20000;

        #endregion

        #region Fields

        /// <summary>
        /// Set only by the form's proxy-opener test method. It lets Initialiser replace a null
        /// parameter with an empty one instead of throwing.
        /// </summary>
        private bool _testUiFormProxy;

        /// <summary>
        /// Kept from the last Initialiser call, so that a refresh reloads with the same parameter
        /// and Valider can call its ActionRetour.
        /// </summary>
        private ParamAdministrerLogoForm _parametre;

        #endregion

        #region ViewCommands Definition

        public static readonly ViewBase<ListOfEntities<ParamLogo>>.ViewCommandProperty<AdministrerLogoModule> RechercherFichierCommandProperty;

        public static readonly ViewBase<ListOfEntities<ParamLogo>>.ViewCommandProperty<AdministrerLogoModule> ValiderCommandProperty;

        public static readonly ViewBase<ListOfEntities<ParamLogo>>.ViewCommandProperty<AdministrerLogoModule> AnnulerCommandProperty;


        #endregion

        #region Constructors

        /// <summary>
        /// Of the three commands, only RechercherFichier registers a can-execute check. Valider and
        /// Annuler are given no condition of their own.
        /// </summary>
        static AdministrerLogoModule()
        {
            RechercherFichierCommandProperty =
                new ViewBase<ListOfEntities<ParamLogo>>.ViewCommandProperty<AdministrerLogoModule>(
                    "RechercherFichierCommand",
                    RechercherFichierCommandProperty_Execute,
                    RechercherFichierCommandProperty_CanExecute);
            ValiderCommandProperty =
                 new ViewBase<ListOfEntities<ParamLogo>>.ViewCommandProperty<AdministrerLogoModule>(
                    "ValiderCommand",
                    ValiderCommandProperty_Execute);
            AnnulerCommandProperty =
                 new ViewBase<ListOfEntities<ParamLogo>>.ViewCommandProperty<AdministrerLogoModule>(
                    "AnnulerCommand",
                    AnnulerCommandProperty_Execute);
        }

        public AdministrerLogoModule()
        {
            // These handlers are attached to the ContenuLogoView type and its CheminFichier
            // property description, not to a single entity. They therefore run for any ContenuLogo
            // edited through that view.
            var currentView = ContenuLogoView.ContenuLogoViewInstance;

            currentView.Validating += this.ContenuLogoViewInstance_Validating;

            ContenuLogoView.CheminFichierProperty.Changing += this.CheminFichierProperty_Changing;
            ContenuLogoView.CheminFichierProperty.Changed += this.CheminFichierProperty_Changed;

            // Save, refresh and delete gating are routed through the manager, so the standard
            // toolbar commands reach the service calls below.
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;

            this.Manager.RefreshExecuted += this.Manager_RefreshExecuted;

            this.Manager.PreviewCommandCanExecute += this.Manager_PreviewCommandCanExecute;
        }
        #endregion

        #region Propriétés Liées

        /// <summary>
        /// Obtient le droit d'accès au nom du logo selon la sélection
        /// </summary>
        [DependOn("CurrentItems[AnyItems].IsSelected")]
        public RightType DroitAccesNom
        {
            // DependOn re-evaluates this whenever a row's IsSelected changes. One or more selected
            // rows gives Update; a null or empty selection gives ReadOnly.
            get
            {
                if (this.CurrentItems.SelectedItems != null && this.CurrentItems.SelectedItems.Count() > 0)
                {
                    return RightType.Update;

                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        #endregion

        public bool TestUiFormProxy
        {
            get { return this._testUiFormProxy; }
            set { this._testUiFormProxy = value; }
        }

        public string TexteLimiteTaille
        {
            get
            {
                // The resource is formatted with tailleMaxLogo / 1000, which is 20.
                return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerLogoForm.TexteLimiteTaille", tailleMaxLogo / 1000);
            }
        }

        #region Initialiser

        /// <summary>
        /// Méthode générique d'initialisation des modules dans le contexte d'un formulaire.
        /// NB: On est pas sensé réinitialiser le module à chaque appel du formulaire.....
        /// Mais il semblerait que la collection des logo ne soit pas récupérée correctement dans le datacontext
        /// </summary>
        /// <param name="parametre"></param>
        public void Initialiser(ParamAdministrerLogoForm parametre)
        {
            // A null parameter is accepted only in test mode.
            if (parametre == null)
            {
                if (TestUiFormProxy)
                {
                    //pour réouvrir la form en test
                    parametre = new ParamAdministrerLogoForm();
                }
                else
                {
                    throw new ArgumentNullException("parametre", "Le paramètre d'initialisation de la fenêtre des logo est obligatoire");
                }
            }

            this._parametre = parametre;

            //Chargement de la collection des logos : tous arbres STD et arbre local dnas l'ordre d'affichage

            var results =
                ((IArbreAdministrationService)ServiceProviderHelper<IArbreAdministrationService>.Instance).ObtenirListeParamLogo(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                  ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            // The service receives the authorised perimeter list and the active perimeter. The
            // list is replaced only when CheckBusinessResult accepts the result, so on failure the
            // previous rows stay in place.
            if (this.CheckBusinessResult(results))
            {
                //on remappe les logos standards avec un ID local (identification du module)
                foreach (var logoStd in results.Value.Where(l => !l.Contenu.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
                {
                    // After this, every loaded Contenu carries the active perimeter. The
                    // uniqueness check in ContenuLogoViewInstance_Validating therefore compares
                    // each name against all loaded logos. The ParamLogo's own PerimetreId, which
                    // the delete check reads, is not changed here.
                    logoStd.Contenu.Id = Guid.NewGuid();
                    logoStd.Contenu.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
                }
                this.CurrentEntities.LoadFrom(results.Value);
                this.CurrentItems.SortDescriptions.Add(new SortDescription("Contenu.Nom", ListSortDirection.Ascending));
                // This selects the row whose Id equals the parameter's LogoId.
                this.CurrentItems.MoveCurrentToFirst(l => Object.Equals(l.Id, parametre.LogoId));
            }
        }
        #endregion
        #region Méthodes d'événements

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Added, modified and deleted entities are sent together, with the active perimeter as
            // the target.
            var result = ((IArbreAdministrationService)ServiceProviderHelper<IArbreAdministrationService>.Instance).EnregistrerListeLogo(this.AddedEntities,
                                                                                                                                          this.ModifiedEntities,
                                                                                                                                          this.DeletedEntities,
                                                                                                                                          ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            // The save counts as successful only if CheckBusinessResult accepts the service
            // result. On success, the cached ParamLogoDataProvider data is discarded so that later
            // reads fetch the saved logos, and a settings-changed notification is queued and sent.
            e.Success = this.CheckBusinessResult(result);
            if (e.Success)
            {
                this.InstanceFor<ParamLogoDataProvider>(ParamLogoDataProvider.DataProviderDescription).ClearCache();

                this.NotificationManager.AjouterMessageAEnvoyer(ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ModificationParametrage);
                this.NotificationManager.EnvoyerMessages();
            }
        }

        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // The list is reloaded only when SaveWithCheckedState returns true, reusing the stored
            // parameter.
            if (this.SaveWithCheckedState())
            {
                this.Initialiser(this._parametre);
            }
        }

        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            // Delete is allowed only for a logo that EstUtilise marks as unused and that belongs
            // to the active perimeter. Other commands, or no current row, leave CanExecute as it
            // was.
            if (e.Command.Equals(UIModuleManager.DeleteCommand) && this.CurrentItems.CurrentItem != null)
            {
                e.CanExecute = !this.CurrentItems.CurrentItem.EstUtilise.Value
                               && this.CurrentItems.CurrentItem.PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            }
        }
        #endregion
        #region Méthodes de propriétés liées

        private void ContenuLogoViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ContenuLogo, ContenuLogoView> e)
        {
            var logoView = e.EntityView;
            // A file is required only when both the path is blank and FichierLogo is null or
            // empty. An existing logo that has bytes but no path passes this check.
            if (string.IsNullOrWhiteSpace(logoView.CheminFichier))
            {
               if (logoView.FichierLogo == null || logoView.FichierLogo.Length == 0)
                {
                    e.BusinessResult.AddError(() => logoView.CheminFichier,
                        BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                        BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
            }

            // Names are compared after Trim with case-sensitive equality, and the logo being
            // validated is excluded by its Id. For example, "Entete " clashes with "Entete", but
            // "entete" does not.
            if (this.CurrentItems.Any(ec => !ec.Contenu.Id.IsEqual(logoView.Id) && ec.Contenu.PerimetreId.IsEqual(logoView.PerimetreId) && string.Equals(ec.Contenu.Nom.Trim(), logoView.Nom.Trim())))
            {
                e.BusinessResult.AddError(() => logoView.Nom,
                                          BusinessErrorKindsApplicationParametree.DonneeExisteDeja,
                                          BusinessErrorResApplicationParametree.ParamLogo.NomExisteDeja);
            }
        }

        private void CheminFichierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContenuLogo, ContenuLogoView, string> e)
        {
            // A missing file stops the checks here, so FileInfo is built only for a path that
            // exists.
            var fileExist = File.Exists(e.ProposedValue);
            var fileOverFlow = fileExist ? new FileInfo(e.ProposedValue).Length >= tailleMaxLogo : false;

            var logo = e.EntityView;
            if(!fileExist)
            {
                e.BusinessResult.AddError(() => logo.CheminFichier,
                    BusinessErrorKindsApplicationParametree.FichierIntrouvable,
                    BusinessErrorResApplicationParametree.ErreursCommunes.FichierIntrouvable);
                return;
            }
            if (fileOverFlow)
            {
                e.BusinessResult.AddError(() => logo.CheminFichier,
                    BusinessErrorKindsApplicationParametree.TailleLogoTropImportante,
                    BusinessErrorResApplicationParametree.ParamLogo.TailleLogoTropImportante,
                    tailleMaxLogo / 1000);
            }
        }

        private void CheminFichierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContenuLogo, ContenuLogoView, string> e)
        {
            // FichierLogo receives the whole file content. That is the value the file-required
            // validation and Valider's callback rely on.
            e.EntityView.CheckEditState();
            e.EntityView.FichierLogo = File.ReadAllBytes(e.CurrentValue);
        }
        #endregion
        #region Commandes de la vue

        [DependOn("CurrentItems.Count")]
        public ViewCommand RechercherFichierCommand
        {
            get { return this.GetValue(RechercherFichierCommandProperty); }
        }

        private static void RechercherFichierCommandProperty_CanExecute(object sender,
                                                                        ViewCommandCanExecuteEventArgs
                                                                            <AdministrerLogoModule> e)
        {
            // The command is enabled once the list has at least one row. DependOn on Count
            // re-evaluates it as rows are added or removed.
            e.CanExecute = e.EntityView.CurrentItems.Count > 0;
        }

        private static void RechercherFichierCommandProperty_Execute(object sender,
                                                                     ViewCommandExecutedEventArgs
                                                                         <AdministrerLogoModule> e)
        {
            string fileName = String.Empty;

            // Confirmation is skipped for a row being added or one with no image yet. Otherwise
            // the user must answer OK before the picker opens. Cancelling the picker leaves
            // CheminFichier unchanged.
            if (e.EntityView.CurrentItems.CurrentItem.IsAdding
                || e.EntityView.CurrentItems.CurrentItem.Contenu.FichierLogo == null
                || DialogBox.Confirm("//ApplicationParametree.Administrer.AdministrerLogoForm.MsgChangementImage") == SysWin.MessageBoxResult.OK)
            {
                if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerLogoForm.SelectionFichier"), null, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerLogoForm.TypeFichierImage"), out fileName))
                {
                    e.EntityView.CurrentItems.CurrentItem.Contenu.CheminFichier = fileName;
                }
            }
        }
        public ViewCommand ValiderCommand
        {
            get { return this.GetValue(ValiderCommandProperty); }
        }

        private static void ValiderCommandProperty_Execute(object sender,
                                                                      ViewCommandExecutedEventArgs
                                                                          <AdministrerLogoModule> e)
        {
            // The dialog is closed with OK and the callback is invoked only when
            // SaveExecutedDefault reports success.
            var mySaveManager = e.EntityView.Manager as UIModuleManager;
            if (mySaveManager.SaveExecutedDefault(e.EntityView))
            {

                #region CO-7604

                if (e.EntityView._parametre != null && e.EntityView.CurrentItems.CurrentItem != null)
                {
                    // The caller receives the Id and image bytes of the row that is current after
                    // the save.
                    e.EntityView._parametre.ActionRetour(e.EntityView.CurrentItems.CurrentItem.Id, e.EntityView.CurrentItems.CurrentItem.Contenu.FichierLogo);
                }
                #endregion

                UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.OK;
            }
        }

        public ViewCommand AnnulerCommand
        {
            get { return this.GetValue(AnnulerCommandProperty); }
        }

        private static void AnnulerCommandProperty_Execute(object sender,
                                                                      ViewCommandExecutedEventArgs
                                                                          <AdministrerLogoModule> e)
        {
            // This only sets the dialog result. Nothing here saves or reverts pending edits.
            UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.Cancel;
        }

        private ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager _notificationManager;
        public ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first use and then reused for every later save.
                if(this._notificationManager == null)
                {
                    this._notificationManager = new ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager();
                }
                return this._notificationManager;
            }
        }
        #endregion
    }

}
