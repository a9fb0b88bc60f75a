using System;
using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Filtre par liste enregistré d'une colonne : pour chaque valeur affichée, si elle est cochée.
    /// </summary>
    [Serializable]
    public class ExtendedDataGridColumnListFilterState : ExtendedDataGridColumnFilterFormatState
    {
        public Dictionary<object, bool> FilterElements { get; set; }
    }
}
