using System;
using System.Windows;
using IW = Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation de la liste des libellé de l'écriture.
    /// </summary>
    public partial class ListeLibelleUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ListeLibelleUIControl" />.
        /// </summary>
        public ListeLibelleUIControl()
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
            // Nothing changes while the grid is read-only.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // A null context or a list of another type makes the action do nothing, without
                // raising an error.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Rows that are already selected are skipped, so only rows whose value
                        // changes are edited.
                        if (!item.EstSelectionne)
                        {
                            // BeginEdit is called before the assignment, so the change happens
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
            // A read-only grid keeps its selection here too.
            if (!this.xConceptActualisationExtendedDataGrid.IsReadOnly)
            {
                // If the context is missing or of another type, no row is touched.
                if (this.xConceptActualisationExtendedDataGrid.DataContext is ListView<ConceptActualisationUIView>)
                {
                    foreach (ConceptActualisationUIView item in ((ListView<ConceptActualisationUIView>)this.xConceptActualisationExtendedDataGrid.DataContext))
                    {
                        // Only selected rows are opened for edit; rows that are already clear stay
                        // untouched.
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
