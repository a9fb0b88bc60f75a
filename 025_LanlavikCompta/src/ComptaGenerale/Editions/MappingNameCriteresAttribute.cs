using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Attributs customisés utilisés pour la personnalisation des éditions.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class MappingNameCriteresAttribute : Attribute
    {
        #region Propriétés

        /// <summary>
        /// Nom de la propriété dans le requeteur métier.
        /// </summary>
        public string Name { get; set; }

        #endregion
    }
}
