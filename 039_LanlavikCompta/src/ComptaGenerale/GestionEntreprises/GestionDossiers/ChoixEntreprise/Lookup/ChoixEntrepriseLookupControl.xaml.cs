/*
 * Lookup container that points its navigator and its search control at the company grid inside the
 * embedded list control, so both act on that one grid.
 */
using Lanlavik.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
	/// <summary>
	/// Interaction logic for ChoixEntrepriseLookupControl.xaml
	/// </summary>
	public partial class ChoixEntrepriseLookupControl : UIFormLookupContainerBase
	{
		public ChoixEntrepriseLookupControl()
		{
			this.InitializeComponent();
			// This runs after InitializeComponent because the named child elements exist only once
			// the XAML is loaded.
			this.xNavigator.LinkedDataGrid = this.xListeChoixEntrepriseControl.xListeEntreprises;
			this.xSearchControlEntreprise.AttachedDataGrid = this.xListeChoixEntrepriseControl.xListeEntreprises;
		}
	}
}
