namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Formulaire de saisie des libellés automatiques.
    /// </summary>
    /// <since>2013-11-26</since>
    /// <feature>2.5</feature>
    public partial class SaisieParametrageLibelleReconnaissanceForm : UIForm
    {
        /// <summary>
        /// Initialisation du module des libellés automatiques
        /// </summary>
        private void InitializeModule()
        {
            // The module must exist before Module is read; the constructor calls this right after
            // InitializeComponent.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParametrageLibelleReconnaissanceModule>();
        }

        /// <summary>
        /// Accesseur module saisie libellés automatiques.
        /// </summary>
        public SaisieParametrageLibelleReconnaissanceModule Module
        {
            get
            {
                // A direct cast, so assigning a module of another type through InternalModule
                // throws here instead of returning null.
                return (SaisieParametrageLibelleReconnaissanceModule)this.InternalModule;
            }

            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de 
        /// la classe <see cref="SaisieParametrageLibelleReconnaissanceForm"/>
        /// </summary>
        public SaisieParametrageLibelleReconnaissanceForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            // The view must be attached to the module before the default load runs, so the loaded
            // data has a view to bind to.
            this.Module.BrancherVueModule(this);
            // Loads the initial list while the form is being built, before it is shown and Loaded
            // fires.
            this.Module.Manager.LoadExecutedDefault(this);
            this.xBtnImprimer.Click += this.XBtnImprimer_Click;
            this.Closed += this.SaisieParametrageLibelleReconnaissanceForm_Closed;
            this.Loaded += this.SaisieParametrageLibelleReconnaissanceForm_Loaded;
        }

        /// <summary>
        /// Imprimer des libellés d'identification automatique.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void XBtnImprimer_Click(object sender, RoutedEventArgs e)
        {
            // The grid is passed as the command parameter, so printing uses the grid's current
            // rows and columns.
            this.Module.ImprimerCommand.Execute(this.x_iExtendedDataGrid_LibAuto);
        }

        /// <summary>
        /// Lors du chargement du formulaire.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Données associées à l'événements.</param>
        private void SaisieParametrageLibelleReconnaissanceForm_Loaded(object sender, EventArgs e)
        {
            // Received messages are handled only once the form is loaded, after the list has been
            // filled in the constructor.
            this.Module.TraiterMessagesRecus();
        }

        /// <summary>
        /// Lors de la fermeture du formulaire, retrait de la notification.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void SaisieParametrageLibelleReconnaissanceForm_Closed(object sender, EventArgs e)
        {
            // Removes the notification on close so it does not remain after the form has gone.
            this.Module.NotificationManager.RetirerNotification();
        }

        /// <summary>
        /// Double click sur une ligne dans la grille résultats.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        /// <privilege type="CMPOP" program="COEEGI3319" action="CONSULTPARAM" description="Voir les paramètres des libellés et des catégories"/>
        /// <privilege program="COEEGI3319_LIB" action="CONSULTER" description="Consulter les libellés automatiques"/>
        /// <privilege program="COEEGI3319_LIB" action="MODIFIER" description="Modifier les libellés automatiques d'un dossier"/>
        private void x_iExtendedDataGrid_LibAuto_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // CurrentItem is null when the double-click lands on a header, and in that case
            // nothing is opened.
            if (((Microsoft.Windows.Controls.DataGrid)this.x_iExtendedDataGrid_LibAuto).CurrentItem != null) //// Teste null : Mauvaise click sur un en-tête
            {
                LibelleAutomatiqueView libAutomatiqueView = ((Microsoft.Windows.Controls.DataGrid)this.x_iExtendedDataGrid_LibAuto).CurrentItem as LibelleAutomatiqueView;
                // Rows that are not LibelleAutomatiqueView are ignored.
                if (libAutomatiqueView != null)
                {
                    // The edit opens on the row's UpdatingEntity, not on the view row itself.
                    this.Module.EditeLibelleReconnaissance(libAutomatiqueView.UpdatingEntity);
                }
            }
        }

        /// <summary>
        /// Check sur colonne commentaire.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void XCheckColCommentaire_Checked(object sender, RoutedEventArgs e)
        {
            // This handler is wired to both Checked and Unchecked on the header check box, so one
            // method covers both states.
            ExtendedCheckBox eh = e.Source as ExtendedCheckBox;
            if (eh != null)
            {
                // An indeterminate (null) state is ignored; only true or false is applied to every
                // label.
                if (eh.IsChecked.HasValue)
                {
                    this.Module.ModifierCommentaireSurTousLibelles(eh.IsChecked.Value);
                }
            }
        }
    }
}
