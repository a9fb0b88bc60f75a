using System;

namespace Lanlavik.Compta.Common.UIEntities
{
    /// <summary>
    /// Bornes proposées à la saisie d'une date de situation : exercices ouverts du dossier.
    /// </summary>
    public class FiltrageSaisieDateSituation
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date de début du premier exercice ouvert
        /// </summary>
        public DateTime DateDebutPremierExerciceOuvert { get; set; }

        /// <summary>
        /// Date de fin du dernier exercice ouvert
        /// </summary>
        public DateTime DateFinDernierExerciceOuvert { get; set; }
    }
}
