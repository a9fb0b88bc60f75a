using System;
using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// État d'affichage d'une liste de données : ses colonnes et ses regroupements.
    /// </summary>
    [Serializable]
    public class DisplayDataItemsControlFormatState : FormatStateElementBase
    {
        public DisplayDataItemsControlFormatState()
        {
            ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
            GroupDescriptions = new List<string>();
        }

        public List<ExtendedDataGridColumnFormatState> ColumnFormatStates { get; set; }

        /// <summary>
        /// Chemins des propriétés de regroupement, dans leur ordre.
        /// </summary>
        public List<string> GroupDescriptions { get; set; }
    }
}
