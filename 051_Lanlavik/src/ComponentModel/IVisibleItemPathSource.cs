using System;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Source d'éléments dont on peut restreindre les éléments visibles par un filtre.
    /// </summary>
    public interface IVisibleItemPathSource
    {
        /// <summary>
        /// Filtre des éléments visibles (null : tous).
        /// </summary>
        Predicate<object> VisibilityFilter { get; set; }

        /// <summary>
        /// Applique de nouveau le filtre.
        /// </summary>
        void Refresh();
    }
}
