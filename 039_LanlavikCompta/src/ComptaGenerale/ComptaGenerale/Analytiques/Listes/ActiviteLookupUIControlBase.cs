/*
 * Fixes the generic arguments of the étalon lookup control to activities, their view and their
 * étalon type. The XAML-backed subclass then only has to supply its grids, tab control and search
 * controls.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes {

	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Lookups;
	using Lanlavik.Windows.Lookups.LookupKinds;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
	using Lanlavik.Data;

	/// <summary>
	/// Classe de base du contrôle de liste des activités (entreprise et étalon).
	/// </summary>	
	public abstract class ActiviteLookupUIControlBase : EtalonLookupUIControl<Activite, ActiviteView, ActiviteEtalon>
	{
		#region Constructeur

        protected ActiviteLookupUIControlBase()
        {
        }

		#endregion
	}
}
