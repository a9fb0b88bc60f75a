using System;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Paramètres du changement de la grille attachée à un contrôle de recherche.
    /// </summary>
    public class QueryControlAttachedDataGridChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initialise une nouvelle instance de QueryControlAttachedDataGridChangedEventArgs.
        /// </summary>
        /// <param name="oldDataGrid">La grille attachée jusque-là.</param>
        /// <param name="newDataGrid">La grille attachée désormais.</param>
        public QueryControlAttachedDataGridChangedEventArgs(DataGrid oldDataGrid, DataGrid newDataGrid)
        {
            OldDataGrid = oldDataGrid;
            NewDataGrid = newDataGrid;
        }

        /// <summary>
        /// Obtient la grille attachée jusque-là.
        /// </summary>
        public DataGrid OldDataGrid { get; private set; }

        /// <summary>
        /// Obtient la grille attachée désormais.
        /// </summary>
        public DataGrid NewDataGrid { get; private set; }
    }
}
