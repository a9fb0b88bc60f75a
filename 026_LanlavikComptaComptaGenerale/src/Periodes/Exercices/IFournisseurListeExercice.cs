using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Permet de fournir une liste d'exercice
    /// </summary>
    public interface IFournisseurListeExercice
    {
        /// <summary>
        /// Fournit la liste d'exercice
        /// </summary>
        BusinessResult<List<Exercice>> FournirListeExercice();
    }
}
