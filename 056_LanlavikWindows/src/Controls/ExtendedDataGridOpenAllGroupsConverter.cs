using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Droit de l'action « Déplier tous les groupes » d'une grille : le droit des actions sur les
    /// groupes (values[0]), réduit à la lecture seule quand la grille ne peut pas déplier tous ses
    /// groupes (values[1] à faux).
    /// </summary>
    public class ExtendedDataGridOpenAllGroupsConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 2 || !(values[0] is RightType))
            {
                return DependencyProperty.UnsetValue;
            }

            RightType rightType = (RightType)values[0];
            bool canOpenAllGroups = !(values[1] is bool) || (bool)values[1];
            if (!canOpenAllGroups && rightType > RightType.ReadOnly)
            {
                return RightType.ReadOnly;
            }
            return rightType;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
