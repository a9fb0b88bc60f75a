using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des libelle d'activation de devise.
    /// </summary>
    public partial class ListeLibelleActivationDeviseUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeLibelleActivationDeviseUIControl" />.
        /// </summary>
        public ListeLibelleActivationDeviseUIControl()
        {
            InitializeComponent();
        }
        #endregion
        #region Methodes

        /// <summary>
        /// Méthode appelée après l'execution de l'action "Toutsélectionner".
        /// </summary>
        /// <param name="sender">Le sender de l'action.</param>
        /// <param name="e">Les arguments de l'action.</param>
        private void Action_SelectionnerTout(object sender, EventArgs e)
        {
            // A read-only grid ignores the action and keeps every row as it is.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // When the grid's context is null or not a list of ConceptActualisationUIView,
                // nothing happens and no error is raised.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Rows that are already selected are skipped, so no edit is opened for a
                        // row that does not change.
                        if (!item.EstSelectionne)
                        {
                            // The edit is opened before the value is set, so the change happens
                            // inside the row's edit.
                            item.BeginEdit();
                            item.EstSelectionne = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Méthode appelée après l'execution de l'action "Toutdeselectionner".
        /// </summary>
        /// <param name="sender">Le sender de l'action.</param>
        /// <param name="e">Les arguments de l'action.</param>
        private void Action_DeselectionnerTout(object sender, EventArgs e)
        {
            // Clearing follows the same read-only rule as selecting.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // A null or differently typed context leaves the rows untouched.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only selected rows are edited, so rows that are already clear are never
                        // opened for edit.
                        if (item.EstSelectionne)
                        {
                            item.BeginEdit();
                            item.EstSelectionne = false;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
