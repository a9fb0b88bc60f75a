using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Deleters are built for one exercise and period, so they are built again for each exercise.
    /// </summary>
    public interface IFabriqueSupprimeurExerciceModule
    {
        /// <summary>
        /// Les supprimeurs suppriment les données liées aux modules et plans comptables dans l'ordre
        /// de la liste retournée
        /// </summary>
        List<ISupprimeurExerciceModule> FabriquerSupprimeurExerciceModule(Exercice exercice, Periodes.Periode periode);
    }
}
