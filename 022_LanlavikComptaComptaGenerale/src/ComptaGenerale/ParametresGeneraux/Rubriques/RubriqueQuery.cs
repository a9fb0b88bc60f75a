using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Rubriques
{
    /// <summary>
    /// Requête de chargement (mise en cache) des rubriques d'un dossier.
    /// </summary>
    public class RubriqueQuery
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
