/*
 * Groups echeance rows and builds each group's caption from its first item's account, recomputed
 * when the item count changes.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
	using Lanlavik.Windows.Data;
	
	/// <summary>
	/// GroupEntityView for entity 'Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views.GroupEntityViewEcheance'.
	/// </summary>
	public class GroupEntityViewEcheance : GroupEntityViewBase<EcheanceReglementUI>
	{
		#region Properties

		/// <summary>
		/// Libelle du groupe
		/// </summary>
		[Lanlavik.Data.DependOn("ItemsCount")]
		public string Libelle
		{
			get 
			{
				string libelle = "";
				// An empty group returns an empty caption; this guard keeps Items[0] from being
				// read when there are no items.
				if (this.ItemsCount > 0)
				{
					Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views.EcheanceReglementUIView)Items[0]).Compte;
					// With account 401000, label Fournisseurs and 3 items, the caption is "401000
					// - Fournisseurs (3)".
					libelle = compte.CompteInfosBase.Compte + " - " + compte.CompteInfosExercice.Libelle + " (" + ItemsCount.ToString() + ")";
				}
				return libelle;
			}
		}

		#endregion Properties
	}
}
