using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Éléments d'un concept d'archivage réglementaire (une ligne d'archive par élément).
    /// </summary>
    /// <typeparam name="T">Type des éléments archivés</typeparam>
    public class ConceptArchivageReglementaire<T>
    {
        /// <summary>
        /// Éléments du concept, vide à la création.
        /// </summary>
        public List<T> ListeElements { get; set; } = new List<T>();
    }
}
