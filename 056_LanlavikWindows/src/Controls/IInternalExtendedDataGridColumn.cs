using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Partie interne d'une colonne de grille étendue : changement de visibilité et autorisation
    /// d'entrer en édition.
    /// </summary>
    internal interface IInternalExtendedDataGridColumn
    {
        /// <summary>
        /// Se produit quand la visibilité de la colonne change.
        /// </summary>
        event EventHandler<ColumnVisibilityChangedEventArgs> VisibilityChanged;

        /// <summary>
        /// Signale le changement de visibilité de la colonne à ses abonnés.
        /// </summary>
        void OnVisibilityChanged();

        /// <summary>
        /// Indique si la colonne laisse la grille entrer en édition de sa cellule courante.
        /// </summary>
        bool AuthorizesBeginEdit();
    }
}
