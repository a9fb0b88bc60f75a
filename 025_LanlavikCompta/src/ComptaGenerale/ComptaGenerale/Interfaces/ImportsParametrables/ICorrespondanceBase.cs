using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Ligne d'une table de correspondance d'import : valeur lue et valeur retenue.
    /// </summary>
    public interface ICorrespondanceBase
    {
        /// <summary> Domaine fonctionnel. </summary>
        int DomaineId { get; set; }

        /// <summary> Identifiant de la correspondance. </summary>
        Guid Id { get; set; }

        /// <summary> Valeur lue dans le fichier importé. </summary>
        string ValeurEntree { get; set; }

        /// <summary> Valeur retenue. </summary>
        string ValeurSortie { get; set; }
    }
}
