using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Permet de délimiter les opérations d'accès aux informations d'exercice clos
    /// </summary>
    public interface IAccesseurExerciceClos
    {
        /// <summary>
        /// Permet de supprimer l'exercice dont les identifiants de dossier et d'exercices
        /// sont spécifiés en paramètres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="rapportId">Le rapport de traitement.
        /// Cet argument peut valoir Guid.Empty</param>
        BusinessResult SupprimerExerciceClos(Guid dossierId, Guid exerciceId, Guid rapportId);

        /// <summary>
        /// Permet de modifier l'état l'exercice d'un dossier pour l'état Supprimé
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="rapportId">Le rapport de traitement.
        /// Cet argument peut valoir Guid.Empty</param>
        BusinessResult ModifierEtatExerciceVersSupprime(Guid dossierId, Guid exerciceId, Guid rapportId);
    }
}
