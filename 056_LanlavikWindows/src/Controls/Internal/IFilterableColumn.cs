namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Colonne sur laquelle l'utilisateur peut filtrer.
    /// </summary>
    internal interface IFilterableColumn
    {
        /// <summary>
        /// Indique si l'utilisateur peut filtrer sur la colonne.
        /// </summary>
        bool CanUserFilter { get; }
    }
}
