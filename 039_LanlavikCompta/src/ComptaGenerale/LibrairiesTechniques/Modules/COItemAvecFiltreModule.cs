/*
 * Base for a module that edits items behind a filter, adding data loading, a refresh command, an
 * information banner and message notifications to the inherited filtered module. Applying the
 * filter stores it as the last applied one, hides the banner and loads data. Loading is skipped
 * when no last filter exists where one is required, or when pending edits to the current item are
 * neither saved nor dropped. The refresh command, the manager's refresh event and received
 * notifications all call Actualiser, which reapplies the filter. Two shorter generic forms fix the
 * context to EmptyEntity, then the manager to UIItemModuleManager.
 */
using System;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    /// <summary>
    /// TContexte is the type handed to InitialiserContexte; TModuleManager needs a parameterless
    /// constructor.
    /// </summary>
    public abstract class COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager> :
        CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TModuleManager>,
        IContexteInitialiseur<TContexte>,
        IVueModule,
        INotificationModule,
        ICOSaisieAvecFiltreModule
        where TEntity : class, new()
        where TEntityView : ViewBase<TEntity>
        where TFilterEntity : class, new()
        where TFilterEntityView : ViewBase<TFilterEntity>
        where TContexte : class
        where TModuleManager : UIItemModuleManager, new()
    {
        /// <summary>
        /// Holds the instance created in the constructor; read and written through VideoManager.
        /// </summary>
        public static readonly ViewValueProperty<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, Video> VideoManagerProperty =
            new ViewValueProperty<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, Video>("VideoManager");

        public static readonly ViewCommandProperty<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>> ActualiserCommandProperty =
            new ViewCommandProperty<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>>("ActualiserCommand", ActualiserCommandProperty_Execute);

        /// <summary>
        /// Set to None when a filter is applied, and to Information when the filter is reset or one
        /// of its values changes.
        /// </summary>
        public static readonly ViewValueProperty<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty =
            new ViewValueProperty<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");
        public abstract void InitialiserContexte(TContexte contexte);

        /// <summary>
        /// Created lazily by the NotificationManager getter.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Manager is cast to UIModuleManager, so construction fails if it is not one; its refresh
        /// event then reloads through Actualiser.
        /// </summary>
        protected COItemAvecFiltreModule()
        {
            VideoManager = new Video();

            ((UIModuleManager)Manager).RefreshExecuted += Manager_RefreshExecuted;
        }

        public override void OnInitialized()
        {
            VueModule.InitializeModuleOwner(this, null, true, true);

            base.OnInitialized();
        }

        /// <summary>
        /// Starting point for the last applied filter: a fresh entity from its parameterless
        /// constructor.
        /// </summary>
        protected override TFilterEntity CreerDernierFiltreApplique()
        {
            return Activator.CreateInstance<TFilterEntity>();
        }

        /// <summary>
        /// The filter is stored before ChargerDonnees, which checks for a last applied filter; the
        /// banner goes to None even when loading is then skipped.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            MemoriserDernierFiltreApplique();

            BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;

            ChargerDonnees();
        }

        /// <summary>
        /// Only shows the banner; nothing is reloaded here.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
        }

        #region VueModule

        /// <summary>
        /// Looked up through InstanceFor on every read.
        /// </summary>
        public VueModule VueModule { get { return InstanceFor<VueModule>(VueModule.DefaultDescription); } }

        public string CodeFenetre
        {
            get { return ObtenirCodeFenetre(); }
        }

        /// <summary>
        /// Hands the form to the view module, then subscribes the five handlers; a second call
        /// subscribes them again, so each would run twice.
        /// </summary>
        public void BrancherVueModule(UIForm uIFormMetier)
        {
            VueModule.ActualiserUIFormMetier(uIFormMetier);

            BrancherEvenementVueModule();
        }

        private void BrancherEvenementVueModule()
        {
            VueModule.ConstruireMainFormatState += VueModuleConstruireMainFormatState;

            VueModule.ConstruireFormatStateAvantSauvegarde += VueModuleConstruireFormatStateAvantSauvegarde;

            VueModule.ConstruireDonneesFiltre += VueModuleConstruireDonneesFiltre;

            VueModule.FaireApresReinitialiserVue += VueModuleFaireApresReinitialiserVue;

            VueModule.ChargerFiltreVue += VueModuleChargerFiltreVue;
        }

        /// <summary>
        /// Default: rebuilds the format state from the serialized value through VueHelper.
        /// </summary>
        protected virtual void VueModuleConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            e.FormatState = VueHelper.ExtraireFormatState(e.ValeurSerialisee);
        }

        /// <summary>
        /// Default: the current format state is saved as it is.
        /// </summary>
        protected virtual void VueModuleConstruireFormatStateAvantSauvegarde(object sender, ConstruireFormatStateAvantSauvegardeEventArgs e)
        {
            e.FormatStateASauvegarder = e.MfCourant;
        }

        /// <summary>
        /// Empty hooks for derived modules taking part in building and loading the view's filter
        /// data.
        /// </summary>
        protected virtual void VueModuleConstruireDonneesFiltre(Object sender, ConstruireDonneesFiltreEventArgs e)
        {
        }

        protected virtual void VueModuleChargerFiltreVue(Object sender, ConstruireDonneesFiltreEventArgs e)
        {
        }

        /// <summary>
        /// Cancels any edit in progress on the filter, which must derive from
        /// OwnedEditableObjectBase, then shows the banner.
        /// </summary>
        protected virtual void VueModuleFaireApresReinitialiserVue(object sender, EventArgs e)
        {
            if(((OwnedEditableObjectBase)(object)Filtres).IsEditing)
            {
                ((OwnedEditableObjectBase)(object)Filtres).CancelEdit();
            }

            ReinitialiserFiltre();
        }
        #endregion
        
        #region NotificationsManager

        #region Proprietes

        /// <summary>
        /// TypesMessageAEcouter is read once, on first access; with None the processing handler is
        /// never attached, so notifications do not trigger a refresh here.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if(_notificationManager == null)
                {
                    _notificationManager                      = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypesMessageAEcouter;

                    if(_notificationManager.TypesMessageAEcouter != TypeMessageNotification.None)
                    {
                        _notificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
                    }
                }

                return _notificationManager;
            }
        }

        protected abstract String                 ObtenirCodeFenetre();
        protected abstract TypeMessageNotification TypesMessageAEcouter { get; }

        #endregion

        #region Méthodes

        /// <summary>
        /// Called when the form is activated; it creates the manager if needed.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        #endregion

        #region Evements publics

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            TraiterMessagesRecusInterne(e);
        }

        #endregion

        #region Méthodes protected virtual

        /// <summary>
        /// Any received message leads to a full refresh, whatever its content.
        /// </summary>
        protected virtual void TraiterMessagesRecusInterne(TraiterMessagesNotificationRecusEventArgs e)
        {
            Actualiser();
        }

        #endregion
        #endregion

        #region ManagerExecuted
        
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            Actualiser();
        }
        #endregion

        public Video VideoManager
        {
            get { return GetValue(VideoManagerProperty); }
            set { SetValue(VideoManagerProperty, value); }
        }

        public ViewCommand ActualiserCommand { get { return GetValue(ActualiserCommandProperty); } }

        /// <summary>
        /// Static and shared; e.EntityView is the module the command ran on, so its own Actualiser
        /// override is called.
        /// </summary>
        private static void ActualiserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>> e)
        {
            e.EntityView.Actualiser();
        }

        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get { return GetValue(BandeauInformationDisplayModeProperty); }
            set { SetValue(BandeauInformationDisplayModeProperty, value); }
        }

        /// <summary>
        /// Switches the banner to Information only when it is not already in that mode.
        /// </summary>
        protected void AfficherNotificationFiltreEnModification()
        {
            if(BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
            {
                BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// Handler derived modules can attach to any filter property, whatever its type T.
        /// </summary>
        protected void ValeurFiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<TFilterEntity, TFilterEntityView, T> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        #region fonctions utiles pour la mise à jour

        /// <summary>
        /// Returns without loading when last-filter tracking is on but none is stored, or when
        /// pending changes are kept. The after hook runs in finally, so it follows even a load that
        /// throws; the before hook runs only when loading really starts.
        /// </summary>
        protected void ChargerDonnees()
        {
            if(EstGestionDernierFiltreApplique && DernierFiltreApplique == null)
            {
                return;
            }

            if(!SauvegarderSiModification())
            {
                return;
            }

            FaireAvantChargerDonnees();

            try
            {
                ChargerDonneesInterne();
            }
            finally
            {
                FaireApresChargerDonnees();
            }
        }

        /// <summary>
        /// Called by ChargerDonnees between the before and after hooks.
        /// </summary>
        protected abstract void ChargerDonneesInterne();

        protected virtual void FaireAvantChargerDonnees() { }
        protected virtual void FaireApresChargerDonnees() { }

        /// <summary>
        /// Reapplies the filter, which also stores it and hides the banner.
        /// </summary>
        protected virtual void Actualiser()
        {
            AppliquerFiltre();
        }

        /// <summary>
        /// Returns whether loading may go on. With no current item, or one neither edited nor
        /// modified, it is true without asking; otherwise Yes returns the save's result, No cancels
        /// the changes and returns true, and any other answer returns false.
        /// </summary>
        protected bool SauvegarderSiModification()
        {
            if(CurrentItem != null 
                && (((OwnedEditableObjectBase)(object)CurrentItem).IsEditing || ((UpdatableObjectBase)(object)CurrentItem).IsModified))
            {
                var resultatSauvegarde = DialogBox.ShowApplyUpdates();

                if(resultatSauvegarde == MessageBoxResult.Yes)
                {
                    return Manager.SaveExecutedDefault(this);
                }

                if(resultatSauvegarde == MessageBoxResult.No)
                {
                    Manager.CancelExecutedDefault(this);
                    return true;
                }

                return false;
            }

            return true;
        }

        #endregion

    }
    
    /// <summary>
    /// Context-free form: InitialiserContexte does nothing.
    /// </summary>
    public abstract class COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TModuleManager> :
    COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, EmptyEntity, TModuleManager>
    where TEntity : class, new()
    where TEntityView : ViewBase<TEntity>
    where TFilterEntity : class, new()
    where TFilterEntityView : ViewBase<TFilterEntity>
    where TModuleManager : UIItemModuleManager, new()
    {
        public override void InitialiserContexte(EmptyEntity contexte)
        {
        }
    }
    /// <summary>
    /// Shortest form, with UIItemModuleManager itself as the manager type.
    /// </summary>
    public abstract class COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView> :
    COItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, UIItemModuleManager>
    where TEntity : class, new()
    where TEntityView : ViewBase<TEntity>
    where TFilterEntity : class, new()
    where TFilterEntityView : ViewBase<TFilterEntity>
    {
    }
}
