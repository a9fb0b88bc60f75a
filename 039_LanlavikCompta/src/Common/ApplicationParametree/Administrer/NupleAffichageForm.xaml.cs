using System.Windows;
using System.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

using Lanlavik.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Nuple d'affichage d'une classe métier.
    /// </summary>
    public partial class NupleAffichageForm : UIForm
    {
        #region "Methodes"

        /// <summary>
        /// The concrete module is created here and exposed through the typed Module property below.
        /// </summary>
        private void InitializeModule()
        {
            // Module fenêtre
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<NupleAffichageModule>();
        }

        /// <summary>
        /// Accès au module.
        /// </summary>
        /// <remarks>
        /// Accès au module.
        /// </remarks>
        public new NupleAffichageModule Module
        {
            // The cast assumes InternalModule was set by InitializeModule; the constructor calls
            // it right after InitializeComponent.
            get
            {
                return (NupleAffichageModule)InternalModule;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Instancie un objet de type NupleAffichageForm.
        /// </summary>
        /// <remarks>
        /// Instancie un objet de type NupleAffichageForm.
        /// </remarks>
        public NupleAffichageForm()
        {
            // Named controls must exist before the sort descriptions below are added to their
            // grids.
            InitializeComponent();
            InitializeModule();

            // Tri des dataGrids.
            xListeNupleAffichageDonneeDefinitionDataGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
            // Both column grids are sorted ascending on Ordre, so rows appear in their stored
            // order whatever the source order.
            xListeNupleAffichageTriDataGrid.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Ordre", System.ComponentModel.ListSortDirection.Ascending));
        }

        /// <summary>
        /// Execute le begin preview keydown de l'ExtendedDatagrid xNupleAffichageDataGrid.
        /// </summary>
        /// <param name="sender">L'objet qui à généré l'événement</param>
        /// <param name="e">Les paramètres de l'événement</param>
        private void xNupleAffichageDataGrid_BeginPreviewKeyDown(object sender, BeginPreviewKeyDownEventArgs e)
        {
            // The formula editor decides whether the grid keeps its usual key handling for the
            // focused component.
            e.KeepExtendedDataGridBehavior = EditeurFormule.GrilleAvecEditeurFormuleBeginPreviewKeyDown(BindingHelper.GetFocusComponent(), e.Key);
        }

        #endregion
    }
}
