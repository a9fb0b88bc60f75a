namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.CFGIP.Common.Modules;
    using Lanlavik.Compta.ComptaGenerale.Common.Tools;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

    /// <summary>
    /// Module representant une liste d'entités associé à un filtre.
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité représentée par la ListView du module.</typeparam>
    /// <typeparam name="TEntityView">Type de la vue de l'entité représentée par la ListView du module.</typeparam>
    /// <typeparam name="TFilterEntity">Type de l'entité représentée par le filtre du module.</typeparam>
    /// <typeparam name="TFilterEntityView">Type de la vue de l'entité représentée par le filtre du module.</typeparam>
    /// <typeparam name="TContexte">Type du contexte utilisé par le module.</typeparam>
    /// <typeparam name="TModuleManager">Type du manager du module.</typeparam>
    public abstract class COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>
        : Lanlavik.CFGIP.Common.Modules.CFGIPListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TModuleManager>,
        Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<TContexte>, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, ICOSaisieAvecFiltreModule
       where TEntity : class, new()
       where TEntityView : ViewBase<TEntity>
       where TFilterEntity : class, new()
       where TFilterEntityView : ViewBase<TFilterEntity>
       where TContexte : class
       where TModuleManager : UIListModuleManager, new()
    {
        #region Initialisation

        /// <summary>
        /// Created on first access of NotificationManager.
        /// </summary>
        private NotificationManager _notificationManager = null;

        public abstract void InitialiserContexte(TContexte contexte);

        protected abstract string ObtenirCodeFenetre();

        /// <summary>
        /// Enumération des types de message de notification à écouter par le module <see cref="COListAvecFiltreModule"/>
        /// </summary>
        protected abstract TypeMessageNotification TypesMessageAEcouter { get; }

        /// <summary>
        /// Méthode interne permettant de recharger les données
        /// </summary>
        protected abstract void ChargerDonneesInterne();

        /// <summary>
        /// Constructeur de la classe <see cref="COListAvecFiltreModule"/>.
        /// </summary>
        protected COListAvecFiltreModule()
        {
            // Each refresh executed by the manager reloads the data through Actualiser.
            this.VideoManager = new Video();
            this.Manager.RefreshExecuted += this.Manager_RefreshExecuted;
        }

        /// <summary>
        /// Événement déclenché lorsque le module est initialisé.
        /// </summary>
        public override void OnInitialized()
        {
            // The view module must know its owner before base initialization runs.
            this.VueModule.InitializeModuleOwner(this, null, true, true);
            base.OnInitialized();
        }

        #endregion

        #region Surcharge CFGIP.Common.Modules.CFGIP.Modules.CFGIPListAvecFiltreModule

        protected override TFilterEntity CreerDernierFiltreApplique()
        {
            return new TFilterEntity();
        }

        protected override void AppliquerFiltre()
        {
            // The filter is memorised before loading, because ChargerDonnees skips the load while
            // no last-applied filter exists.
            this.MemoriserDernierFiltreApplique();

            // The banner moves to None before the load, even if the load is later
            // abandoned because pending edits were not saved.
            this.BandeauInformationDisplayMode = Windows.Controls.DataInformationBlockDisplayMode.None;

            this.ChargerDonnees();
        }

        protected override void ReinitialiserFiltre()
        {
            // Only the banner state changes; no data is reloaded until the filter is applied.
            this.BandeauInformationDisplayMode = Windows.Controls.DataInformationBlockDisplayMode.Information;
        }

        #endregion

        #region IVueModule

        /// <summary>
        /// Module de vue du module courant.
        /// </summary>
        public VueModule VueModule
        {
            get
            {
                return this.InstanceFor(VueModule.DefaultDescription);
            }
        }

        public string CodeFenetre
        {
            get { return this.ObtenirCodeFenetre(); }
        }

        public void BrancherVueModule(UIForm uIFormMetier)
        {
            this.VueModule.ActualiserUIFormMetier(uIFormMetier);
            this.BrancherEvenementVueModule();
        }

        private void BrancherEvenementVueModule()
        {
            // The handlers are added on every call, so calling BrancherVueModule twice subscribes
            // them twice.
            this.VueModule.ConstruireMainFormatState += this.VueModuleConstruireMainFormatState;
            this.VueModule.ConstruireFormatStateAvantSauvegarde += this.VueModuleConstruireFormatStateAvantSauvegarde;
            this.VueModule.ConstruireDonneesFiltre += this.VueModuleConstruireDonneesFiltre;
            this.VueModule.FaireApresReinitialiserVue += this.VueModuleFaireApresReinitialiserVue;
            this.VueModule.ChargerFiltreVue += this.VueModuleChargerFiltreVue;
        }

        protected virtual void VueModuleChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
        {
        }

        protected virtual void VueModuleConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            // Rebuilds the display format from the value stored in the saved view.
            e.FormatState = VueHelper.ExtraireFormatState(e.ValeurSerialisee);
        }

        protected virtual void VueModuleConstruireFormatStateAvantSauvegarde(object sender, ConstruireFormatStateAvantSauvegardeEventArgs e)
        {
            e.FormatStateASauvegarder = e.MfCourant;
        }

        protected virtual void VueModuleConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
        {
        }

        protected virtual void VueModuleFaireApresReinitialiserVue(object sender, EventArgs e)
        {
            // A filter edit in progress is cancelled first, so the reset does not leave a
            // half-edited filter behind.
            if (this.Filtres.IsEditing)
            {
                this.Filtres.CancelEdit();
            }

            this.ReinitialiserFiltre();
        }
        #endregion

        #region INotificationModule

        public NotificationManager NotificationManager
        {
            get
            {
                // Lazy creation: TypesMessageAEcouter is read once, at first access, and later
                // changes to it are ignored.
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                    this._notificationManager.TypesMessageAEcouter = this.TypesMessageAEcouter;

                    // With Aucun, no handler is attached, so received messages never trigger a
                    // refresh.
                    if (this._notificationManager.TypesMessageAEcouter != TypeMessageNotification.None)
                    {
                        this._notificationManager.OnDemandeTraiterMessagesRecusEvent += this.NotificationManager_OnDemandeTraiterMessagesRecusEvent;
                    }
                }

                return this._notificationManager;
            }
        }

        public void TraiterMessagesRecus()
        {
            this.NotificationManager.TraiterMessages();
        }

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            this.TraiterMessagesRecusInterne(e);
        }

        /// <summary>
        /// Méthode permettant d'effectuer les opérations de mise à jour des données du module
        /// </summary>
        /// <param name="e">Paramètres de l'événement de réception d'une notification.</param>
        protected virtual void TraiterMessagesRecusInterne(TraiterMessagesNotificationRecusEventArgs e)
        {
            // By default, any received notification reapplies the current filter and reloads the
            // list.
            this.Actualiser();
        }
        #endregion

        #region Méthodes et propriétés générales

        /// <summary>
        /// Méthode déclenchée après le rafraichissement du module.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // A manager refresh goes through the full apply-filter path, including the prompt to
            // save pending edits.
            this.Actualiser();
        }

        /// <summary>
        /// Manager chargé d'afficher les vidéos d'aide.
        /// </summary>
        public Video VideoManager
        {
            get { return this.GetValue(VideoManagerProperty); }
            set { this.SetValue(VideoManagerProperty, value); }
        }

        #region Menu 'actions principales'

        /// <summary>
        /// Commande d'actualisation du module.
        /// </summary>
        public ViewCommand ActualiserCommand
        {
            get { return this.GetValue(ActualiserCommandProperty); }
        }

        /// <summary>
        /// Evenement déclenché lors de l'execution de la commande permettant d'actualiser le module.
        /// </summary>
        private static void ActualiserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>> e)
        {
            e.EntityView.Actualiser();
        }

        #endregion

        /// <summary>
        /// Affiche la notification concernant le fait que les filtres sont modifiés
        /// </summary>
        protected void AfficherNotificationFiltreEnModification()
        {
            // The value is written only when it differs, which avoids raising a change for every
            // keystroke in the filter.
            if (this.BandeauInformationDisplayMode != Windows.Controls.DataInformationBlockDisplayMode.Information)
            {
                this.BandeauInformationDisplayMode = Windows.Controls.DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// Evenement déclenché lorsque l'une des propriétés du filtre change.
        /// </summary>
        /// <typeparam name="T">Type de la propriété</typeparam>
        /// <param name="sender">Instance ayant généré l'événement.</param>
        /// <param name="e">Paramètres de l'événement.</param>
        protected void ValeurFiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<TFilterEntity, TFilterEntityView, T> e)
        {
            this.AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Méthode permettant de charger les données.
        /// </summary>
        protected void ChargerDonnees()
        {
            //// Pas de chargement si aucun filtre n'a été appliqué
            if (this.EstGestionDernierFiltreApplique && this.DernierFiltreApplique == null)
            {
                return;
            }

            // A refused or failed save aborts the reload, so pending edits are not lost.
            if (!this.SauvegarderSiModification())
            {
                return;
            }

            // The after-load hook runs inside finally, so it always follows the before-load hook,
            // even when the internal load throws.
            this.FaireAvantChargerDonnees();

            try
            {
                this.ChargerDonneesInterne();
            }
            finally
            {
                this.FaireApresChargerDonnees();
            }
        }

        /// <summary>
        /// Méthode permettant d'effectuer des actions avant le chargement des données
        /// </summary>
        protected virtual void FaireAvantChargerDonnees()
        {
        }

        /// <summary>
        /// Méthode permettant d'effectuer des actions après le chargement des données
        /// </summary>
        protected virtual void FaireApresChargerDonnees()
        {
        }

        /// <summary>
        /// Méthode permettant d'actualiser le module
        /// </summary>
        protected virtual void Actualiser()
        {
            // Refreshing means reapplying the filter, so the banner returns to FilterApplied and
            // the last filter is memorised again.
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Méthode permettant de sauver les modifications effectuées sur les éléments courants.
        /// </summary>
        protected bool SauvegarderSiModification()
        {
            // On sauve les éléments courants
            if (this.CurrentItems != null)
            {
                // Nothing is prompted when there is no list or no edit or change pending; in that
                // case true lets the load go ahead.
                if (this.CurrentItems.IsEditing || this.CurrentItems.IsModified)
                {
                    var result = DialogBox.ShowApplyUpdates();

                    if (result != System.Windows.MessageBoxResult.Yes)
                    {
                        // No discards the changes and still allows the load; any other answer,
                        // such as Cancel, blocks it.
                        if (result == System.Windows.MessageBoxResult.No)
                        {
                            this.Manager.CancelExecutedDefault(this);
                            return true;
                        }

                        return false;
                    }
                    else
                    {
                        // Yes saves the changes; the load continues only if the save reports
                        // success.
                        return this.Manager.SaveExecutedDefault(this);
                    }
                }
            }

            return true;
        }

        #endregion

        #region Description

        public static readonly ViewValueProperty<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, Video> VideoManagerProperty = new ViewValueProperty<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, Video>("VideoManager");

        public static readonly ViewCommandProperty<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>> ActualiserCommandProperty = new ViewCommandProperty<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>>(
  "ActualiserCommand", ActualiserCommandProperty_Execute);

        public static readonly ViewValueProperty<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, Windows.Controls.DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewValueProperty<COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TContexte, TModuleManager>, Windows.Controls.DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");

        /// <summary>
        /// Gestion (affichage) des notifications de l'état du filtre
        /// </summary>
        public Windows.Controls.DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get { return this.GetValue(BandeauInformationDisplayModeProperty); }
            set { this.SetValue(BandeauInformationDisplayModeProperty, value); }
        }

        #endregion
    }

    /// <summary>
    /// Module representant une liste d'entité associé à un filtre, sans contexte.
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité représentée par la ListView du module.</typeparam>
    /// <typeparam name="TEntityView">Type de la vue de l'entité représentée par la ListView du module.</typeparam>
    /// <typeparam name="TFilterEntity">Type de l'entité représentée par le filtre du module.</typeparam>
    /// <typeparam name="TFilterEntityView">Type de la vue de l'entité représentée par le filtre du module.</typeparam>
    /// <typeparam name="TModuleManager">Type du manager du module.</typeparam>
    public abstract class COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, TModuleManager>
        : COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, EmptyEntity, TModuleManager>
       where TEntity : class, new()
       where TEntityView : ViewBase<TEntity>
       where TFilterEntity : class, new()
       where TFilterEntityView : ViewBase<TFilterEntity>
       where TModuleManager : UIListModuleManager, new()
    {
        /// <summary>
        /// Constructeur de la classe <see cref="COListAvecFiltreModule"/>.
        /// </summary>
        protected COListAvecFiltreModule()
        {
        }

        /// <summary>
        /// Méthode appelée pour initialiser le contexte.
        /// </summary>
        /// <param name="contexte">Le contexte.</param>
        public override void InitialiserContexte(EmptyEntity contexte)
        {
        }
    }

    /// <summary>
    /// Shortcut that uses the default UIListModuleManager and no context.
    /// </summary>
    public abstract class COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>
        : COListAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView, UIListModuleManager>
           where TEntity : class, new()
           where TEntityView : ViewBase<TEntity>
           where TFilterEntity : class, new()
           where TFilterEntityView : ViewBase<TFilterEntity>
    {
        /// <summary>
        /// Constructeur de la classe <see cref="COListAvecFiltreModule"/>.
        /// </summary>
        protected COListAvecFiltreModule()
        {
        }
    }
}
