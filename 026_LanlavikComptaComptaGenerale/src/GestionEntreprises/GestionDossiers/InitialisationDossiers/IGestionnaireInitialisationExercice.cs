using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// contrat du gestionnaire d'initialisation d'exercice
    /// </summary>
    public interface IGestionnaireInitialisationExercice
    {
        /// <summary>
        /// Initialisation de l'exercice
        /// </summary>
        /// <param name="exercice"></param>
        /// <returns></returns>
        BusinessResult<Exercice> InitialiserExercice(Exercice exercice);

        /// <summary>
        /// Modification de l'exercice paré défaut du dossier
        /// </summary>
        /// <param name="dossierId">id dossier</param>
        /// <param name="exerciceId">id exercice</param>
        /// <returns></returns>
        BusinessResult ModifierExerciceParDefaut(Guid dossierId, Guid exerciceId);

        /// <summary>
        /// Initialiser une liste de période de travail
        /// </summary>
        /// <param name="listePeriodeTravail"></param>
        /// <returns></returns>
        BusinessResult InitialiserListePeriodeTravail(List<PeriodeTravail> listePeriodeTravail);
    }
}
