/*
 * Builds the display label for a group in a grouped collection view by reading the grouped
 * property from the group's first leaf item. The value goes through the column's converter, enum
 * values become localized text through EnumResourceConverter, and the group's own Name is the
 * fallback.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Data
{
    /// <exclude />
    public static class GroupNameHelper
    {
        internal static string GetGroupLabel(CollectionViewGroup collection, IConvertedValueColumn groupColumn, System.Globalization.CultureInfo culture)
        {
            string groupname = null;

            // Only a PropertyGroupDescription on the parent is handled; any other grouping yields
            // a null label.
            var groupBy = collection.GetParent().GetGroupBy() as PropertyGroupDescription;

            if (groupBy != null)
            {
                // The label is read from a sample item rather than from the group name, so the
                // converters see the original property value.
                object sourceItem = GetSourceItem((CollectionViewGroup)collection);

                object groupedValue;
                Lanlavik.Reflection.PropertyUtils.GetValueProperty(sourceItem, groupBy.PropertyName, out groupedValue);
                if (groupedValue != null)
                {
                    // Entity keys skip the column converter.
                    if (!(sourceItem is Lanlavik.Data.EntityKey))
                    {
                        if (groupColumn != null)
                        {
                            groupedValue = groupColumn.GetConvertedValue(groupedValue);
                        }
                    }
                }

                if (groupedValue != null && IsEnum(groupedValue))
                {
                    groupedValue = ConvertEnum(groupedValue, culture);
                }

                //if none of this prechecks did not set the group label, then fall back on the group name
                if (groupedValue == null && collection.Name != null && collection.Name != DependencyProperty.UnsetValue)
                {
                    groupedValue = collection.Name;
                }

                if (groupedValue != null)
                {
                    groupname = groupedValue.ToString();
                }
            }

            return groupname;
        }

        private static object GetSourceItem(CollectionViewGroup collectionViewGroup)
        {
            // Descends depth-first through subgroups, skipping empty ones, and returns the first
            // non-group item. UnsetValue is returned for an empty group or for one whose
            // GetGroupBy result lists group names.
            if (collectionViewGroup.ItemCount > 0 && (collectionViewGroup.GetGroupBy() == null || collectionViewGroup.GetGroupBy().GroupNames.Count == 0))
            {
                for (int i = 0; i < collectionViewGroup.Items.Count; i++)
                {
                    var subCollectionViewGroup = collectionViewGroup.Items[i] as CollectionViewGroup;
                    if (subCollectionViewGroup == null)
                    {
                        return collectionViewGroup.Items[i];
                    }
                    else if (subCollectionViewGroup.ItemCount > 0)
                    {
                        return GetSourceItem(subCollectionViewGroup);
                    }
                }
            }

            return DependencyProperty.UnsetValue;
        }

        private static bool IsEnum(object groupedValue)
        {
            Type groupValueType = groupedValue.GetType();
            return groupValueType.IsEnum;
        }

        private static string ConvertEnum(object groupedValue, System.Globalization.CultureInfo culture)
        {
            var converter = new EnumResourceConverter();
            return converter.Convert(groupedValue, typeof(string), null, culture) as string;
        }
    }
}
