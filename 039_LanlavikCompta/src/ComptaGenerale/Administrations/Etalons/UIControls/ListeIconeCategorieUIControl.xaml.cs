using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des liste des icones des catégories.
    /// </summary>
    public partial class ListeIconeCategorieUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeIconeCategorieUIControl" />.
        /// </summary>
        public ListeIconeCategorieUIControl()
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
            // Nothing changes while the grid is read-only, so the action has no effect there.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // The type check also covers a null context: if the grid is bound to nothing or to
                // another list type, the action does nothing and raises no error.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ScenarioActualisationCategorieUIView>)
                {
                    foreach (ScenarioActualisationCategorieUIView item in ((ListView<ScenarioActualisationCategorieUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Rows already selected are skipped, so only rows whose value really
                        // changes are edited.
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
            // Same read-only rule as for selecting: a read-only grid keeps its current selection.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // A missing or differently typed context leaves every row untouched.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ScenarioActualisationCategorieUIView>)
                {
                    foreach (ScenarioActualisationCategorieUIView item in ((ListView<ScenarioActualisationCategorieUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only selected rows are opened for edit; unselected ones stay out of any
                        // edit.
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
