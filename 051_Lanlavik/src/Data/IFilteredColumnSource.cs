using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Source d'une grille filtrable par colonne.
    /// </summary>
    public interface IFilteredColumnSource
    {
        /// <summary>
        /// Filtre posé par les colonnes de la grille.
        /// </summary>
        Predicate<object> ColumnFilter { get; set; }

        /// <summary>
        /// Filtre complet de la source : celui de la source et celui des colonnes.
        /// </summary>
        Predicate<object> ItemsSourceFilter { get; }

        /// <summary>
        /// Déclenché au début de chaque rafraîchissement.
        /// </summary>
        event EventHandler<EventArgs> RefreshBegins;

        void Refresh();
    }
}
