namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Formulaire de saisie des rubriques.
    /// </summary>
    /// <since>2014-04-01</since>
    /// <feature>LIB-002B</feature>
    public partial class SaisieRubriqueForm : UIForm
    {
        /// <summary>
        /// Initialisation du module de saisie des rubriques
        /// </summary>
        private void InitializeModule()
        {
            // Runs right after InitializeComponent, so Module is available to the handlers.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieRubriqueModule>();
        }

        /// <summary>
        /// Accesseur module saisie des rubriques.
        /// </summary>
        public SaisieRubriqueModule Module
        {
            get
            {
                // A direct cast, so a module of the wrong type throws here.
                return (SaisieRubriqueModule)this.InternalModule;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la
        /// classe <see cref="SaisieRubriqueForm"/>
        /// </summary>
        public SaisieRubriqueForm()
        {
            this.InitializeComponent();
            this.InitializeModule();

            // The grid selects by cell, so a double-click targets the current cell rather than a
            // whole row.
            this.x_iExtendedDataGrid_LibelleRubrique.MouseDoubleClick += this.X_iExtendedDataGrid_LibelleRubrique_MouseDoubleClick;
            this.xBtnImprimer.Click += this.XBtnImprimer_Click;
        }

        /// <summary>
        /// Gets a value indicating whether VerticalScrollBar visibility est scrollable.
        /// </summary>
        /// <value>
        /// la propriete de l'objet Form IsScrollableDefault
        /// </value>
        public override bool IsScrollableDefault
        {
            // Returning false stops the form from scrolling as a whole, so the grid fills the
            // form.
            get
            {
                // Le contenu du form n'est pas scrollable
                return false;
            }
        }

        /// <summary>
        /// Imprimer des rubriques.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void XBtnImprimer_Click(object sender, RoutedEventArgs e)
        {
            this.Module.ImprimerCommand.Execute(this.x_iExtendedDataGrid_LibelleRubrique);
        }

        /// <summary>
        /// Double Clic sur un libelle d'une rubrique
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">Les données associées à l'événement.</param>
        private void X_iExtendedDataGrid_LibelleRubrique_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The "as" cast gives null if the sender is not an ExtendedDataGrid, and reading
            // CurrentCell on the next line would then throw.
            ExtendedDataGrid elementCouranteDataGrid = sender as ExtendedDataGrid;
            Microsoft.Windows.Controls.DataGridCellInfo cell = elementCouranteDataGrid.CurrentCell;
            // The import from the standard setup runs with no parameter; the selected cell is not
            // passed to it.
            this.Module.ImporterDepuisEtalonCommand.Execute(null);
        }
    }
}
