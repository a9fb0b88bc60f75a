using System;
using System.ComponentModel;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Mise en forme d'une colonne de grille : largeur, position, visibilité et tri.
    /// </summary>
    [Serializable]
    public class ExtendedDataGridColumnFormatState
    {
        public ExtendedDataGridColumnFormatState()
        {
            IsVisible = true;
        }

        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        public string Name { get; set; }

        public double Width { get; set; }

        /// <summary>
        /// Position de la colonne.
        /// </summary>
        public int Order { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Sens du tri de la colonne, null quand elle n'est pas triée.
        /// </summary>
        public ListSortDirection? SortDirection { get; set; }

        /// <summary>
        /// Rang de la colonne parmi les colonnes triées.
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// Filtre enregistré de la colonne, null quand elle n'est pas filtrée.
        /// </summary>
        public ExtendedDataGridColumnFilterFormatState ColumnFilterState { get; set; }
    }
}
