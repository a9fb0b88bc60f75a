/*
 * Code-behind for the criteria control: the constructor loads the XAML, then hooks the
 * advanced-criteria button so a click opens the advanced window typed for
 * CriteresEditionGrandLivre.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres
{
	/// <summary>
	/// Interaction logic for CriteresEditionGrandLivreUIControl.xaml
	/// </summary>
	public partial class CriteresEditionGrandLivreUIControl : CriteresUIControlBase
	{
		public CriteresEditionGrandLivreUIControl()
		{
			this.InitializeComponent();
			// Subscribing must follow InitializeComponent, since the named button only exists once
			// it has run.
			this.xBoutonCriteresAvances.Click += this.xBoutonCriteresAvances_Click;
		}

		private void xBoutonCriteresAvances_Click(object sender, RoutedEventArgs e)
		{
			this.OuvrirFenetreCriteresAvances<CriteresEditionGrandLivre>();
		}
	}
}
