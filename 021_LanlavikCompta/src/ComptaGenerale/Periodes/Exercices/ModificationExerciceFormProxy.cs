/*
 * Proxy for ModificationExerciceForm whose one call passes the current Exercice and its entry
 * count, and returns an Exercice.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ModificationExerciceFormProxy : UIFormProxy<ModificationExerciceFormProxy>
    {
        public ModificationExerciceFormProxy() : base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ModificationExerciceForm")
        {
        }

        /// <summary>
        /// Arguments go in the order exerciceCourant, then nbEcritureExerciceCourant, and the
        /// invoked function must accept that order; the int is boxed.
        /// </summary>
        public Exercice AfficherModale(Exercice exerciceCourant, int nbEcritureExerciceCourant)
        {
            object[] parameters = new object[] { exerciceCourant, nbEcritureExerciceCourant };
            return (Exercice)base.InvokeFunction("AfficherModale", parameters);
        }
    }
}
