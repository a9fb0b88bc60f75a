/*
 * Wraps the current exercise as the context passed to the form that creates an earlier exercise.
 */
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="ContexteCreationExerciceAnterieur"/> file
    ///</summary>
    public class ContexteCreationExerciceAnterieur : ContexteInformationBase<Exercice>
    {
        public ContexteCreationExerciceAnterieur(Exercice exerciceCourant)
            : base(exerciceCourant)
        {
        }
    }
}
