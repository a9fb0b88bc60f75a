using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des code libelle.
    /// </summary>
    public partial class ListeCodeLibelleUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeCodeLibelleUIControl" />.
        /// </summary>
        public ListeCodeLibelleUIControl()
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
            // The action is ignored while the grid is read-only.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // A null context or a list of another type leaves the rows unchanged and raises no
                // error.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Selected rows are skipped, so only rows whose value changes are put into
                        // edit.
                        if (!item.EstSelectionne)
                        {
                            // BeginEdit comes before the assignment, so the change happens inside
                            // the row's edit.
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
            // A read-only grid keeps its current selection.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // If the context is missing or of another type, the action does nothing.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only currently selected rows are opened for edit and cleared.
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
