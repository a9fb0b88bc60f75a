/*
 * Code-behind for the window that lists bank statements waiting in the buffer; it mostly forwards
 * UI events to its module. Double-clicking the grid asks the module to open the operation dialog.
 * Pressing Enter in either date picker applies the filter once the module validates. The filter
 * panel's expanded or collapsed state is mirrored into the module's FiltreReplie flag. When the
 * module raises FilterApplied, the panel is collapsed.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaire;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	/// <summary>
	/// Interaction logic for ConsultationTamponReleveBancaireForm.xaml
	/// </summary>
	public partial class ConsultationTamponReleveBancaireForm : UIForm
	{
		private void InitializeModule()
		{
			this.InternalModule = UIModuleFactory.CreateModule<ConsultationTamponReleveBancaireModule>();
		}

		public ConsultationTamponReleveBancaireModule Module
		{
			get
			{
				return (ConsultationTamponReleveBancaireModule)this.InternalModule;
			}
		}

		public ConsultationTamponReleveBancaireForm()
		{
			InitializeComponent();
			InitializeModule();

			// The print button's command receives this grid as its parameter.
			this.xBtnImprimerListeReleveEnAttente.CommandParameter = this.xListeReleveEnAttenteDataGrid;

			BindingHelperCO.DesactiverKeyBindingF5Outils(this.InputBindings);

			this.xDDCPrincipal.FilterExpanded += this.XDDCPrincipal_FilterExpanded;
			this.xDDCPrincipal.FilterCollapsed += this.XDDCPrincipal_FilterCollapsed;

			this.xListeReleveEnAttenteDataGrid.InformationFilterChangeButtonText = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.LibelleBoutonAppliquer");

			// This subscription comes after InitializeModule because Module is only usable once
			// that call sets InternalModule.
			this.Module.FilterApplied += this.Module_FilterApplied;
			this.x_iExtendedDatePicker_1.KeyDown += X_iExtendedDatePicker_KeyDown;
			this.x_iExtendedDatePicker_2.KeyDown += X_iExtendedDatePicker_KeyDown;
		}

		private void X_iExtendedDatePicker_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter applies the filter only if the module validates with the current culture.
			// Other keys, or input that fails validation, do nothing.
			if (e.Key == Key.Return && this.Module.Validate(System.Globalization.CultureInfo.CurrentCulture))
			{
				this.Module.AppliquerFiltre();
			}
		}

		private void xListeReleveEnAttenteDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			this.Module.LancerOuvertureModaleConsultationOperationTampon();
		}

		private void XDDCPrincipal_FilterCollapsed(object sender, RoutedEventArgs e)
		{
			// FiltreReplie is true while the filter panel is collapsed and false while it is
			// expanded.
			this.Module.FiltreReplie = true;
		}

		private void XDDCPrincipal_FilterExpanded(object sender, RoutedEventArgs e)
		{
			this.Module.FiltreReplie = false;
		}

		private void Module_FilterApplied(object sender, EventArgs e)
		{
			this.xDDCPrincipal.IsFilterExpanded = false;
		}
	}
}
