using System;
using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Mise en forme d'une grille : ses colonnes et ses regroupements.
    /// </summary>
    [Serializable]
    public class ExtendedDataGridFormatState : FormatStateElementBase
    {
        public ExtendedDataGridFormatState()
        {
            ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
        }

        public List<ExtendedDataGridColumnFormatState> ColumnFormatStates { get; set; }

        /// <summary>
        /// Chemins des propriétés de regroupement des lignes, dans l'ordre.
        /// </summary>
        public List<string> GroupDescriptions { get; set; }
    }
}
