/*
 * WPF user control derived from CriteresUIControlBase; its only own behavior is loading its
 * XAML-declared layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
	/// <summary>
	/// Interaction logic for CriteresEditionEtatFinancierUIControl.xaml
	/// </summary>
	public partial class CriteresEditionEtatFinancierUIControl : CriteresUIControlBase
	{
		public CriteresEditionEtatFinancierUIControl()
		{
			// Builds the XAML-declared elements; named element fields stay null until this call
			// runs.
			InitializeComponent();
		}
	}
}
