using System;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Filtre par valeur enregistré d'une colonne : bornes basse et haute, et opérateur du filtre.
    /// </summary>
    [Serializable]
    public class ExtendedDataGridColumnValueFilterState<T> : ExtendedDataGridColumnFilterFormatState
        where T : struct
    {
        public T? Low { get; set; }

        public T? High { get; set; }

        /// <summary>
        /// Opérateur du filtre, sous sa valeur entière.
        /// </summary>
        public int FilterOperator { get; set; }

        public void SetValueFormatState(T? low, T? high, int filterOperator)
        {
            Low = low;
            High = high;
            FilterOperator = filterOperator;
        }
    }
}
