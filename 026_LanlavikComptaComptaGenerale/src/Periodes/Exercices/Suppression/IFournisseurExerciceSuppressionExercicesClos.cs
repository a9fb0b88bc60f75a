using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Fournit la liste d'exercices à supprimer dont la date de début est précisée en paramètre
    /// </summary>
    public interface IFournisseurExerciceSuppressionExercicesClos
    {
        /// <summary>
        /// Fournit la liste d'exercices à supprimer pour la date de début précisée en paramètre
        /// </summary>
        /// <param name="dateDebut">La date de début de l'exercice</param>
        BusinessResult<List<ExerciceSupprimableDossier>> FournirListeExerciceASupprimer(DateTime dateDebut);
    }
}
