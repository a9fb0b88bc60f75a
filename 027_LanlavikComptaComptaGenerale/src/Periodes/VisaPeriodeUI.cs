using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// UIEntity de la saisie du visa d'une période
    /// </summary>
    public class VisaPeriodeUI
    {
        /// <summary>
        /// Identifiant de la période visée
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Libellé de l'exercice de la période
        /// </summary>
        public string LibelleExercice { get; set; }

        /// <summary>
        /// Indique si la période est une période standard (et non une situation)
        /// </summary>
        public bool EstPeriodeStandard { get; set; }

        /// <summary>
        /// Indique si la période est visée
        /// </summary>
        public bool EstVise { get; set; }

        /// <summary>
        /// Commentaire du visa
        /// </summary>
        public string Commentaire { get; set; }
    }
}
