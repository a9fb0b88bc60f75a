using System;
using System.Text;
using System.Windows.Data;
using Lanlavik.Windows.Data;
using System.Globalization;

namespace Lanlavik.Windows.Controls
{
	public class DataGridGroupDescriptionsHeaderConverter : IMultiValueConverter
	{
		#region Methods

		/// <summary>
		/// Convert values to a converted value to be used by Binding
		/// </summary>
		/// <param name="values">Values</param>
		/// <param name="targetType">Bound type</param>
		/// <param name="parameter">Additionnal parameter</param>
		/// <param name="culture">Display culture</param>
		/// <returns>Converted value</returns>
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Expected values: [0] the group, [1] item count, [2] whether to show the count, [3]
			// the owning grid. values[1] must not be null, because ToString is called on it.
			System.Windows.Data.CollectionViewGroup collectionViewGroup = values[0] as System.Windows.Data.CollectionViewGroup;
			string itemsCountString = values[1].ToString();
			bool? isSingleItemCountVisible = values[2] as bool?;
			ExtendedDataGrid parentDataGrid = values[3] as ExtendedDataGrid;

			// Without the grid no column can be resolved, so the header stays empty.
			if (parentDataGrid == null)
			{
				return string.Empty;
			}

			StringBuilder sb = new StringBuilder();

			string groupName = null;
			if (collectionViewGroup != null)
			{
				// The label uses the parent group's description, which is the level that formed
				// this group. A non-property description gives no name.
				PropertyGroupDescription groupDescription = collectionViewGroup.GetParent().GetGroupBy() as PropertyGroupDescription;

				if (groupDescription != null)
				{
					Lanlavik.Windows.Data.IConvertedValueColumn column = ExtendedDataGridUtils.FindColumnFromGroupPropertyName(parentDataGrid, groupDescription.PropertyName) as Lanlavik.Windows.Data.IConvertedValueColumn;

					groupName = GroupNameHelper.GetGroupLabel(collectionViewGroup, column, culture);
				}
			}
			if (!string.IsNullOrEmpty(groupName))
			{
				sb.Append(groupName);
			}
			// For example, group "Paris" with 3 items gives "Paris (3)". With no name it gives "
			// (3)".
			if (isSingleItemCountVisible.HasValue && isSingleItemCountVisible.Value)
			{
				sb.Append(" (").Append(itemsCountString).Append(")");
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Convert back a source value to a value of the target type.
		/// </summary>
		/// <param name="value">Source value</param>
		/// <param name="targetTypes">Target type</param>
		/// <param name="parameter">Additionnal parameter</param>
		/// <param name="culture">Display culture</param>
		/// <returns>Converted value</returns>
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
		#endregion
	}
}
