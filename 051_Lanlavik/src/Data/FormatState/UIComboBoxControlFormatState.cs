using System;
using System.Collections.Generic;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// État d'affichage d'une liste de choix déroulante : le tri de ses colonnes.
    /// </summary>
    [Serializable]
    public class UIComboBoxControlFormatState : FormatStateElementBase
    {
        public UIComboBoxControlFormatState()
        {
            ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();
        }

        /// <summary>
        /// États des colonnes.
        /// </summary>
        public List<ExtendedDataGridColumnFormatState> ColumnFormatStates { get; set; }
    }
}
