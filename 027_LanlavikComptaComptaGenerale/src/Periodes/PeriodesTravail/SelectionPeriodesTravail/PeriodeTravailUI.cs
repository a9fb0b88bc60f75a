using System;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail
{
    /// <summary>
    /// UIEntity d'une période de travail (P, P-1 ... P-5, P+1) de la sélection des périodes de travail
    /// </summary>
    public class PeriodeTravailUI
    {
        /// <summary>
        /// Identifiant de la période de travail
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Type de la période de travail
        /// </summary>
        public TypePeriodeTravail TypePeriodeTravail { get; set; }

        /// <summary>
        /// Date de début de la période
        /// </summary>
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Indique si la période est active
        /// </summary>
        public bool? EstActive { get; set; }

        /// <summary>
        /// Identifiant de la période de situation associée
        /// </summary>
        public Guid? PeriodeSituationId { get; set; }
    }
}
