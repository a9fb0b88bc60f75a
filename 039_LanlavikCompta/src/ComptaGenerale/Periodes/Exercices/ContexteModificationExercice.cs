/*
 * Carries a ModificationExerciceUI as a form context; the constructor only forwards it to
 * ContexteInformationBase.
 */
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="ContexteModificationExercice"/> file
    ///</summary>
    public class ContexteModificationExercice : ContexteInformationBase<ModificationExerciceUI>
    {
        public ContexteModificationExercice(ModificationExerciceUI parametre)
            :base(parametre)
        {

        }
    }
}
