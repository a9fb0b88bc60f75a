using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des provenances libelle.
    /// </summary>
    public partial class ListeProvenanceLibelleUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeProvenanceLibelleUIControl" />.
        /// </summary>
        public ListeProvenanceLibelleUIControl()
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
            // While the grid is read-only, the action has no effect.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // This grid holds ScenarioActualisationFavoriUIView rows; any other context,
                // including null, makes the action do nothing.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ScenarioActualisationFavoriUIView>)
                {
                    foreach (ScenarioActualisationFavoriUIView item in ((ListView<ScenarioActualisationFavoriUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Already-selected rows are skipped, so no edit is opened for a row that
                        // does not change.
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
            // Clearing uses the same read-only rule as selecting.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // The action applies only to ScenarioActualisationFavoriUIView rows; otherwise
                // nothing happens.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ScenarioActualisationFavoriUIView>)
                {
                    foreach (ScenarioActualisationFavoriUIView item in ((ListView<ScenarioActualisationFavoriUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only selected rows are edited and cleared.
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
