namespace System.Windows.Data
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;

	public static class CollectionViewGroupExtensions
	{
		/// <summary>
		/// Cached from the first group's runtime type and reused on every later call, whatever type
		/// the later group has.
		/// </summary>
		private static PropertyInfo _piParent;
		private static PropertyInfo _piGroupBy;

		/// <summary>
		/// Gets the parent group of a group.
		/// </summary>
		/// <param name="viewGroup"></param>
		/// <returns></returns>
		public static CollectionViewGroup GetParent(this CollectionViewGroup viewGroup)
		{
			if (_piParent == null)
			{
				_piParent = viewGroup.GetType().GetProperty("Parent", BindingFlags.NonPublic | BindingFlags.Instance);
			}

			return _piParent.GetValue(viewGroup, null) as CollectionViewGroup;
		}

		/// <summary>
		/// Gets the GroupDescription associated to this group.
		/// </summary>
		/// <param name="viewGroup"></param>
		/// <returns></returns>
		public static GroupDescription GetGroupBy(this CollectionViewGroup viewGroup)
		{
			if (_piGroupBy == null)
			{
				_piGroupBy = viewGroup.GetType().GetProperty("GroupBy", BindingFlags.NonPublic | BindingFlags.Instance);
			}

			return _piGroupBy.GetValue(viewGroup, null) as GroupDescription;
		}

		/// <summary>
		/// Gets the group heirarchy, make the list of all group criterias stored in <see cref="CollectionViewGroup.Name"/>.
		/// </summary>
		/// <param name="viewGroup"></param>
		/// <returns></returns>
		public static IList<object> GetGroupCriterias(this CollectionViewGroup viewGroup)
		{
			// Walking up from the innermost group pushes inner names first, so the list starts
			// with the outermost criterion. For example, Paris under France gives France, Paris.
			Stack<object> groupCriterias = new Stack<object>();

			var currentGroup = viewGroup;
			while (currentGroup != null)
			{
				if (currentGroup.HasSubLines())
				{
					// Null and unset group names both map to the one shared NullCriteria value.
					if (currentGroup.Name == null || currentGroup.Name.ToString() == "{DependencyProperty.UnsetValue}")
					{
						groupCriterias.Push(Lanlavik.Data.Totalization.DataTotalBase.NullCriteria);
					}
					else
					{
						groupCriterias.Push(currentGroup.Name);
					}

					currentGroup = currentGroup.GetParent();
				}
				else
				{
					break;
				}
			}

			return groupCriterias.ToList<object>();
		}

		/// <summary>
		/// The group named "Root" marks the top and adds no criterion.
		/// </summary>
		private static bool HasSubLines(this CollectionViewGroup currentGroup)
		{
			return !object.Equals(currentGroup.Name, "Root");
		}
	}
}
