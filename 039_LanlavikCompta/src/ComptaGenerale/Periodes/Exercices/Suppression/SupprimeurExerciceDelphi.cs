using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Permet de supprimer un exercice, uniquement si c'est le dernier exercice CLOS
    /// </summary>
    internal class SupprimeurExerciceDelphi
    {
        /// <summary>
        /// Supprimer un exercice
        /// </summary>
        /// <param name="exerciceSupprimable">Informations sur l'exercice à supprimer</param>
        internal BusinessResult SupprimerExercice(ExerciceSupprimable exerciceSupprimable)
        {
            BusinessResult business = new BusinessResult();

            using ExercicesInteropServiceSender sender = new ExercicesInteropServiceSender();
            // Only the year code is passed; the service is named for deleting the last closed
            // year.
            business.Merge(sender.SupprimerDernierExerciceClos(exerciceSupprimable.CodeExercice));

            return business;
        }
    }
}
