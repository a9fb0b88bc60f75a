namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Saisie des catégories de libellés automatiques.
    /// </summary>
    /// <since>2013-11-27</since>
    /// <feature>2.5.0</feature>
    public partial class SaisieParametrageCategorieForm : UIForm
    {
        /// <summary>
        /// Initialisation du module des libellés automatiques
        /// </summary>
        private void InitializeModule()
        {
            // Called right after InitializeComponent so that Module is not null when the handlers
            // below run.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParametrageCategorieModule>();
        }

        /// <summary>
        /// Accesseur module paramétrage catégories.
        /// </summary>
        public SaisieParametrageCategorieModule Module
        {
            get
            {
                // There is no setter, so the module is fixed to the one created in
                // InitializeModule.
                return (SaisieParametrageCategorieModule)this.InternalModule;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de 
        /// la classe <see cref="SaisieParametrageCategorieForm"/>
        /// </summary>
        public SaisieParametrageCategorieForm()
        {
            this.InitializeComponent();
            this.InitializeModule();

            // The print and Excel buttons are wired in code rather than bound, and each passes the
            // grid to its command.
            this.xBtnImprimer.Click += this.XBtnImprimer_Click;
            this.xBtnExcel.Click += this.XBtnExcel_Click;
            this.xFiltreLibelle.KeyUp += this.XFiltreLibelle_KeyUp;
            // Unlike the label form, a double-click here does not check whether a row is current,
            // so a header click also runs the command.
            this.x_iExtendedDataGrid_LibelleCategorie.MouseDoubleClick += this.X_iExtendedDataGrid_LibelleCategorie_MouseDoubleClick;
            this.Loaded += this.SaisieParametrageLibelleReconnaissanceForm_Loaded;
            this.Closed += this.SaisieParametrageLibelleReconnaissanceForm_Closed;
        }

        /// <summary>
        /// Double Clic sur un libelle categorie
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void X_iExtendedDataGrid_LibelleCategorie_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // No parameter is passed, so the command works from the module's own Selection, which
            // is bound to the grid's SelectedItem.
            this.Module.DoubleCliqueCommand.Execute(null);
        }

        /// <summary>
        /// Evénement de la touche entrée sur la zone de filtre
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void XFiltreLibelle_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus away and then back, so the filter text is committed before typing
            // goes on in the same box.
            if (e.Key == Key.Return)
            {
                this.xFiltreLibelle.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                this.xFiltreLibelle.Focus();
            }
        }

        /// <summary>
        /// Imprimer des libellés catégories.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void XBtnImprimer_Click(object sender, RoutedEventArgs e)
        {
            this.Module.ImprimerCommand.Execute(this.x_iExtendedDataGrid_LibelleCategorie);
        }

        /// <summary>
        /// Exporter en Excel des libellés catégories.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void XBtnExcel_Click(object sender, RoutedEventArgs e)
        {
            this.Module.ExcelCommand.Execute(this.x_iExtendedDataGrid_LibelleCategorie);
        }

        /// <summary>
        /// Gets a value indicating whether VerticalScrollBar visibility est scrollable.
        /// </summary>
        /// <value>
        /// la propriete de l'objet Form IsScrollableDefault
        /// </value>
        public override bool IsScrollableDefault
        {
            // Returning false keeps the form itself from scrolling, so the grid can fill the
            // height it is given.
            get
            {
                // Le contenu du form n'est pas scrollable
                return false;
            }
        }

        /// <summary>
        /// Lors du chargement du formulaire.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Données associées à l'événements.</param>
        private void SaisieParametrageLibelleReconnaissanceForm_Loaded(object sender, EventArgs e)
        {
            // Received messages are processed only after the form has loaded.
            this.Module.TraiterMessagesRecus();
        }

        /// <summary>
        /// Lors de la fermeture du formulaire, retrait de la notification.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void SaisieParametrageLibelleReconnaissanceForm_Closed(object sender, EventArgs e)
        {
            // The notification is withdrawn on close so it does not outlive the form.
            this.Module.NotificationManager.RetirerNotification();
        }
    }
}
