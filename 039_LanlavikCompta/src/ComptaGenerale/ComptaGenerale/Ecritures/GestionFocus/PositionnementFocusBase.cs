using Lanlavik.Windows.Controls;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Classe de base du positionnement du focus sur une ligne (le contexte) et une colonne focalisable d'une grille
	/// </summary>
	/// <typeparam name="TColonne">L'énumération des colonnes focalisables</typeparam>
	public abstract class PositionnementFocusBase<TColonne> : IPositionnementFocus
		where TColonne : struct
	{
		/// <summary>
		/// constructeur
		/// </summary>
		/// <param name="contexte">la ligne sur laquelle doit s'effectuer le positionnement</param>
		/// <param name="colonneFocalisable">Colonne sur laquelle doit s'effectuer le focus</param>
		protected PositionnementFocusBase(object contexte, TColonne colonneFocalisable)
		{
			this.Contexte = contexte;
			this.ColonneFocalisable = colonneFocalisable;
		}

		/// <summary>
		/// Ligne sur laquelle doit s'effectuer le positionnement
		/// </summary>
		public object Contexte { get; private set; }

		/// <summary>
		/// Colonne sur laquelle doit s'effectuer le focus
		/// </summary>
		public TColonne ColonneFocalisable { get; private set; }

		/// <summary>
		/// Indique si la tabulation doit être annulée.
		/// </summary>
		public bool AnnulerTabulation { get; set; }

		/// <summary>
		/// Renvoie la colonne de la datagrid correspondant à la colonne focalisable
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <returns>colonne recherchee</returns>
		public abstract DataGridColumn DonnerColonne(DataGrid dg);

		/// <summary>
		/// Renvoie le nom de la colonne de la datagrid correspondant à la colonne focalisable
		/// </summary>
		/// <param name="dg">Datagrid</param>
		/// <returns>Le nom de la colonne, null si la grille n'a pas de colonne correspondante</returns>
		public string DonnerNomColonne(DataGrid dg)
		{
			DataGridColumn colonne = this.DonnerColonne(dg);
			if (colonne == null)
			{
				return null;
			}
			IExtendedDataGridColumn colonneEtendue = colonne as IExtendedDataGridColumn;
			if (colonneEtendue != null && !string.IsNullOrEmpty(colonneEtendue.Name))
			{
				return colonneEtendue.Name;
			}
			return ExtendedDataGridHelper.GetName(colonne);
		}
	}
}
