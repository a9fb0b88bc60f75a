using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Résultat d'une lecture paginée : la valeur de la page lue, et la clé de la page suivante.
    /// </summary>
    /// <typeparam name="TKey">Type de la clé de page.</typeparam>
    /// <typeparam name="T">Type de la valeur.</typeparam>
    [Serializable]
    public class PaginatedBusinessResult<TKey, T> : BusinessResult<T>
    {
        /// <summary>
        /// Clé de la page suivante ; la valeur par défaut quand il n'y en a pas.
        /// </summary>
        public TKey NextKey { get; set; }
    }
}
