using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
    /// <summary>
    /// Returns a bool inside the result, so a successful check can still say that the state change
    /// is not allowed.
    /// </summary>
    public interface IValidateurModificationEtatExercice
    {
        /// <summary>
        /// Test la validité de l'exercice + dossier avant modification d'état
        /// </summary>
        /// <param name="dossier">Dossier à contrôler</param>
        /// <param name="exercice">Exercice à contrôler</param>
        /// <returns>Le résultat de la validation</returns>
        BusinessResult<bool> ControlerModificationEtatExercice(Dossier dossier, Exercice exercice);
    }
}
