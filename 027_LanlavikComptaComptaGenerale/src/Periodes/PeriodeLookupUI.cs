using System;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// UIEntity d'une période (période d'exercice ou situation) proposée par le lookup des périodes
    /// </summary>
    public class PeriodeLookupUI
    {
        /// <summary>
        /// Identifiant de la période
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Libellé de la période
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Date de début de la période
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Indique si la période est close
        /// </summary>
        public bool EstClos { get; set; }

        /// <summary>
        /// Type de la période (période d'exercice ou situation)
        /// </summary>
        public EnumTypePeriode TypePeriode { get; set; }
    }
}
