using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
	/// <summary>
	/// <para>The <see cref="SortListViewHelper{TEntity,TEntityView}"/> provides methods to help sorting the <see cref="Lanlavik.Windows.Data.ListView{TEntityView}">ListView</see>.</para>
	/// </summary>
	/// <typeparam name="TEntity">type of underlying entity.</typeparam>
	/// <typeparam name="TEntityView">generic parameter.</typeparam>
	/// <seealso cref="SortListViewHelper{TEntity,TEntityView}"/>
	public class SortListViewHelper<TEntity, TEntityView> where TEntity : class where TEntityView : ViewBase<TEntity>, ISortedEntityView
	{
		/// <summary>
		/// Refreshes the list view ascending sort.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="sortPropertyName">Name of the sort property.</param>
		public void RefreshListViewAscendingSort(ListView<TEntityView> list, string sortPropertyName)
		{
			// While the list is editing, the sort descriptions are replaced directly, without a
			// deferred refresh.
			if (list.IsEditing)
			{
				// Clearing first leaves the given property as the only sort key.
				list.SortDescriptions.Clear();
				list.SortDescriptions.Add(new SortDescription(sortPropertyName,
					ListSortDirection.Ascending));
			}
			else
			{
				// Deferring batches the Clear and the Add into one refresh instead of two.
				using (list.DeferRefresh())
				{
					list.SortDescriptions.Clear();
					list.SortDescriptions.Add(new SortDescription(sortPropertyName,
						ListSortDirection.Ascending));
				}
			}
		}

		/// <summary>
		/// Sorts the specified collection.
		/// </summary>
		/// <param name="viewList">The view list.</param>
		/// <param name="comparer">The comparer.</param>
		public void SortAscendingListView(ListView<TEntityView> viewList, IComparer<TEntityView> comparer)
		{
			if (viewList == null)
			{
				throw new ArgumentNullException("viewList");
			}

			// The view's items are copied so that sorting never reorders the ListView itself. Only
			// each item's sort property changes.
			var list = new List<TEntityView>();
			foreach (var view in viewList)
			{
                list.Add(view);
			}
            
			// A null comparer falls back to the default comparer of TEntityView. List.Sort is not
			// stable, so items that compare equal may get their indexes in either order.
			list.Sort(comparer);

			// The indexes are 0 to n-1 in comparer order. For example, three items get 0, 1 and 2,
			// and an empty list assigns nothing.
			var index = 0;

			foreach (var view in list)
			{
				view.SetSortProperty(index);
				index++;
			}
		}
	}
}
