using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Branche d'un programme de travail, placée dans l'arbre par son parent et sa branche précédente.
    /// </summary>
    public interface IProgTrvBranche
    {
        /// <summary>
        /// Identifiant fonctionnel de la branche.
        /// </summary>
        Guid IdFonctionnel { get; }

        /// <summary>
        /// Identifiant fonctionnel de la branche parente, null pour une racine.
        /// </summary>
        Guid? IdFonctionnelParent { get; }

        /// <summary>
        /// Identifiant fonctionnel de la branche précédente, null pour la première.
        /// </summary>
        Guid? IdFonctionnelPrecedent { get; }
    }
}
