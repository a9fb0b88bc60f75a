using System;
using System.Collections;
using System.Linq;
using System.Windows.Data;
using Lanlavik.Data.Query;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Controls
{
    internal partial class ExtendedDataGridSettingsColumnForm
    {
        /// <summary>
        /// Codes des erreurs signalées par le formulaire.
        /// </summary>
        private enum ErrorCode
        {
            ErrorGeneric
        }

        /// <summary>
        /// Une colonne obligatoire reste affichée : sa case de visibilité est en lecture seule.
        /// </summary>
        private class IsRequiredToRightTypeConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return (bool)value ? RightType.ReadOnly : RightType.Update;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }

        private partial class SettingExtendedModule
        {
            /// <summary>
            /// Colonnes de la liste de visibilité qui répondent au critère de la zone de filtre.
            /// </summary>
            private IEnumerable Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
            {
                autocompletion = null;
                Predicate<object> predicate = QueryHelper.Filter(param);
                return CurrentItem.ColumnsVisibility.Where(column => predicate(column)).ToList();
            }
        }
    }
}
