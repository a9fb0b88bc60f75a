using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// contrat du fournisseur d'initialisation d'exercice
    /// </summary>
    public interface IFournisseurInitialisationExercice
    {
        /// <summary>
        /// fournir l'exercice
        /// </summary>
        /// <returns></returns>
        Exercice FournirExercice();

        /// <summary>
        /// fournir la liste des périodes de travail
        /// </summary>
        /// <returns></returns>
        List<PeriodeTravail> FournirListePeriodeTravail();
    }
}
