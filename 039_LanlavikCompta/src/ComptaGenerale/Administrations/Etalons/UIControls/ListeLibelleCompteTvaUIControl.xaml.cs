using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des liste des libelle de comptes tva.
    /// </summary>
    public partial class ListeLibelleCompteTvaUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeLibelleCompteTvaUIControl" />.
        /// </summary>
        public ListeLibelleCompteTvaUIControl()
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
            // While the grid is read-only, the action does nothing.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // If the grid has no context or is bound to another list type, nothing happens and
                // no exception is raised.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Rows that are already selected are left alone, so only rows whose value
                        // really changes are edited.
                        if (!item.EstSelectionne)
                        {
                            // BeginEdit comes first so that the change happens inside the row's
                            // edit.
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
            // A read-only grid keeps its current selection, as with selecting.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // A null or differently typed context makes the action do nothing.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only rows that are currently selected are opened for edit and cleared.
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
