using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des liste des libelle des comptes comptables.
    /// </summary>
    public partial class ListeLibelleCompteUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeLibelleCompteUIControl" />.
        /// </summary>
        public ListeLibelleCompteUIControl()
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
                // The type check also rejects a null context, in which case no row is touched and
                // no error is raised.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Already-selected rows are skipped, so unchanged rows are never put into
                        // edit.
                        if (!item.EstSelectionne)
                        {
                            // The edit is opened before the value is assigned, so the change
                            // happens inside the row's edit.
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
                // If the context is missing or of another type, the action does nothing.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only selected rows change, so only those rows are opened for edit.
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
