using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Requête de chargement (mise en cache) des catégories d'un dossier.
    /// </summary>
    public class CategorieQuery
    {
        /// <summary>
        /// Identifiant du domaine du dossier
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }
    }
}
