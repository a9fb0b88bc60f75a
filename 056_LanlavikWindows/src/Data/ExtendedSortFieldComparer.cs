using Lanlavik.Windows.Data.Internal;
using System.Globalization;

namespace Lanlavik.Windows.Data
{
	/// <summary>
	/// Réalise le tri de mannière évolué.
	/// </summary>
	internal class ExtendedSortFieldComparer : SortFieldComparer
	{
		/// <summary>
		/// Initialisation d'une nouvelle instance de la classe <see cref="ExtendedSortFieldComparer"/>.
		/// </summary>
		/// <param name="listCollectionView"><see cref="T:System.Windows.Data.ListCollectionView"/>.</param>
		/// <param name="culture"><see cref="T:System.Globalization.CultureInfo"/>.</param>
		public ExtendedSortFieldComparer(ExtendedListCollectionView listCollectionView, CultureInfo culture) : base(listCollectionView, culture)
		{
		}
	}
}
