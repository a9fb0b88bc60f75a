using System.Collections.Generic;

namespace Lanlavik.Windows.Data.MetaData
{
	/// <summary>
	/// Liste de vues dynamiques : élément courant, ajout et insertion d'une vue, lecture seule.
	/// </summary>
	public interface IDynamicListView : IList<DynamicView>
	{
		/// <summary>
		/// Vue courante de la liste.
		/// </summary>
		DynamicView CurrentItem { get; }

		/// <summary>
		/// Indique si la liste est en lecture seule.
		/// </summary>
		new bool IsReadOnly { get; set; }

		/// <summary>
		/// Vue à la position donnée.
		/// </summary>
		new DynamicView this[int index] { get; set; }

		/// <summary>
		/// Ajoute une nouvelle vue en fin de liste et la retourne.
		/// </summary>
		DynamicView Add();

		/// <summary>
		/// Insère une nouvelle vue à la position courante et la retourne.
		/// </summary>
		DynamicView Insert();
	}
}
