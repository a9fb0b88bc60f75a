/*
 * Hosts the activity lookup control defined in XAML and gives its named elements to the base
 * lookup control. The entreprise grid, the étalon grid, the tab control and the two search
 * controls each come back through one protected override. The base class can then work on them
 * without knowing the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
	[UIFormProxyOpenerCategoryAttribute(UIFormProxyOpenerCategory.Ignored, "probleme de fermeture: herite de UIControl")]
	public partial class ActiviteLookupUIControl
	{
		#region Constructeur
		public ActiviteLookupUIControl()
		{
			// InitializeComponent assigns the named XAML elements that the overrides below return,
			// so it runs before BaseInitialize.
			InitializeComponent();
			BaseInitialize();
		}
		#endregion

		#region Implémentation des propriétés

		protected override ExtendedDataGrid DataGridListeEntite
		{
			get
			{
				return xGrilleListeActivites;
			}
		}

		protected override ExtendedDataGrid DataGridListeEntiteEtalon
		{
			get
			{
				return xGrilleListeActivitesEtalon;
			}
		}

		protected override ExtendedTabControl TabControl
		{
			get
			{
				return xTabControl;
			}
		}

		protected override QueryControl SearchControlEntreprise
		{
			get
			{
				return xSearchControlEntreprise;
			}
		}

		protected override QueryControl SearchControlEtalon
		{
			get
			{
				return xSearchControlEtalon;
			}
		}

		#endregion
	}
}
