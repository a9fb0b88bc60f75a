/*
 * Presents a grid of forms for lookup: a double-click on the current row in single-selection mode
 * runs the Ok command, and once the control is loaded a search control is wired to that grid with
 * autocompletion and contains-matching.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

using Lanlavik.Windows.Input;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
	public partial class FormeLookupControl : UIFormLookupContainerBase
	{
		public FormeLookupControl()
		{
			InitializeComponent();
            xGrilleListeForme.MouseDoubleClick += XGrilleListeForme_MouseDoubleClick; 
			// Search wiring runs on each Loaded event, so a reloaded control attaches one more
			// plugin.
			this.Loaded += FormeLookupUiControlBase_Loaded;
		}


		private void CablerSearchControlDossier()
		{
			//Cablage de la recherche simple
			SearchPlugin searchControlPlugin = new SearchPlugin
				{
					AutoCompletion = true,
					WithErrorMessage = true,
					DefaultOperator = Data.Expressions.OperatorType.Contains
				};

			this.xSearchControlDossier.AttachPlugin(searchControlPlugin);
			this.xSearchControlDossier.AttachedDataGrid = this.xGrilleListeForme;
		}

		private void XGrilleListeForme_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// In multi-selection mode, or with no current row, a double-click does nothing.
			if (xGrilleListeForme.SelectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Single && xGrilleListeForme.CurrentItem != null)
			{
				// Targets this control, so the Ok command is routed from here with no parameter.
				UICommands.Ok.Execute(null, this);
			}
		}

		private void FormeLookupUiControlBase_Loaded(object sender, RoutedEventArgs e){ CablerSearchControlDossier(); }
	}
}
