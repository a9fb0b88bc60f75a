using Lanlavik.Progiciel.Windows;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;
using System;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Logique d'interaction pour ModifierValeurNupleForm.xaml
	/// </summary>
	public partial class ModifierValeurNupleForm : UIForm
	{
        private void InitializeModule()
        {
            Module = new ModifierValeurNupleModule();
        }

        /// <summary>
        /// Récupère le module associé à la vue
        /// </summary>
        public ModifierValeurNupleModule Module
        {
            get { return (ModifierValeurNupleModule)(InternalModule); }
            set { InternalModule = value; }
        }

        public ModifierValeurNupleForm()
            : base()
		{
			this.InitializeComponent();
            // The module must exist before ActionSuiteAjout is assigned on the next lines.
            InitializeModule();
			
			this.PrepareParamChanged += new System.EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(ModifierValeurNupleForm_PrepareParamChanged);
            
            // The module calls this after adding a row so the form can move focus into the grid.
            Module.ActionSuiteAjout = DefinirCurseurSurAjout;
            xDynamiqueDataGrid.DataGridInitialized += new EventHandler<DataGridInitializedEventArgs>(xDynamiqueDataGrid_DataGridInitialized);
        }

        void xDynamiqueDataGrid_DataGridInitialized(object sender, DataGridInitializedEventArgs e)
        {
            // Hooked only once the grid is built, since the inner DataGrid does not exist before.
            e.DataGrid.ColumnDisplayIndexChanged += new EventHandler<DataGridColumnEventArgs>(ModifierValeurNupleForm_ColumnDisplayIndexChanged);
        }

        private void ModifierValeurNupleForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            this.Module.Initialiser(e.Param as ParamModifierValeurNupleForm);
        }

        /// <summary>
        /// Appelé quand l'utilisateur déplace une de ses colonnes de place.
        /// On sauvegarde les modifications faites par l'utilisateur
        /// </summary>
        private void ModifierValeurNupleForm_ColumnDisplayIndexChanged(object sender, DataGridColumnEventArgs e)
        {

            // Only columns tagged with a definition record their position; other columns are
            // ignored.
            if ((e.Column.GetValue(UIExtendedDataGridNuple.IdentifiantProperty) != null))
            {
                if (e.Column.GetValue(UIExtendedDataGridNuple.IdentifiantProperty) is DonneeDefinitionDansNupleView)
                {
                    DonneeDefinitionDansNupleView element = (DonneeDefinitionDansNupleView)e.Column.GetValue(UIExtendedDataGridNuple.IdentifiantProperty);

                    // permet d'être dans l'état d'édition des données
                    if (!element.IsEditing)
                    {
                        // Edit mode is opened so the new column order is kept as a pending change
                        // to be saved.
                        element.BeginEdit();
                    }

                    // Stores the new zero-based display position, for example 2 when a column is
                    // dropped third.
                    element.OrdreColonne = e.Column.DisplayIndex;
                }
            }
        }

        private void DefinirCurseurSurAjout()
        {
            // si le binding du DataGrid n'est pas terminé, il se peut que le focus n'est pas encore lieu.
            // On reporte le focus sur la première cellule grâce à un dispatcher.début
            this.Dispatcher.BeginInvoke((Action)(() => xDynamiqueDataGrid.SetFocusOnFirstCellEditableFromColumn()), System.Windows.Threading.DispatcherPriority.Loaded);
        }
	}
}
