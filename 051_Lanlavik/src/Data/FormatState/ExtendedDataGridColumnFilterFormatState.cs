using System;
using Lanlavik.Data.AdvancedFilter;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Filtre enregistré d'une colonne de grille : l'élément de filtre qu'il applique.
    /// </summary>
    [Serializable]
    public class ExtendedDataGridColumnFilterFormatState
    {
        public FilterElement ColumnFilterElement { get; set; }
    }
}
