using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Source de données dont les éléments affichés sont filtrés par un prédicat fourni de
    /// l'extérieur (zone de filtre).
    /// </summary>
    public interface IFilterPredicateProvider
    {
        /// <summary>
        /// Prédicat appliqué aux éléments ; null les accepte tous.
        /// </summary>
        Predicate<object> InnerFilterPredicate { get; set; }

        /// <summary>
        /// Réapplique le filtre aux éléments.
        /// </summary>
        void RefreshFilter();
    }
}
