using System;

using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    /// <summary>
    /// Classe pour gérer l'event DataGridInitialized de ExtendedDataGrid, retourne une référence vers le dataGrid initialisé
    /// </summary>
    public class DataGridInitializedEventArgs : EventArgs {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dataGrid">La référence vers le DataGrid initialisé</param>
        public DataGridInitializedEventArgs(ExtendedDataGrid dataGrid) {
            // The grid reference is stored as given, null included; no check is made here.
            DataGrid = dataGrid;
        }

        /// <summary>
        /// Référence vers le DataGrid
        /// </summary>
        public ExtendedDataGrid DataGrid {
            get;
            // Private setter: the grid is fixed at construction, so handlers all see the same
            // instance.
            private set;
        }
    }
}
