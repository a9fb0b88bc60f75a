using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.SelectionPeriodesTravail
{
    /// <summary>
    /// UIEntity de la sélection des périodes de travail
    /// </summary>
    public class SelectionPeriodeUI
    {
        /// <summary>
        /// Période de travail P
        /// </summary>
        public PeriodeTravailUI P { get; set; }

        /// <summary>
        /// Période de travail P+1
        /// </summary>
        public PeriodeTravailUI PPlus1 { get; set; }

        /// <summary>
        /// Période de travail P-1
        /// </summary>
        public PeriodeTravailUI PMoins1 { get; set; }

        /// <summary>
        /// Période de travail P-2
        /// </summary>
        public PeriodeTravailUI PMoins2 { get; set; }

        /// <summary>
        /// Période de travail P-3
        /// </summary>
        public PeriodeTravailUI PMoins3 { get; set; }

        /// <summary>
        /// Période de travail P-4
        /// </summary>
        public PeriodeTravailUI PMoins4 { get; set; }

        /// <summary>
        /// Période de travail P-5
        /// </summary>
        public PeriodeTravailUI PMoins5 { get; set; }

        /// <summary>
        /// Date de consultation
        /// </summary>
        public DateTime? DateConsultation { get; set; }

        /// <summary>
        /// Identifiant de la situation sélectionnée
        /// </summary>
        public Guid? SituationId { get; set; }

        /// <summary>
        /// Indique si les périodes sont à enregistrer par défaut
        /// </summary>
        public bool EstAEnregistrerParDefaut { get; set; }

        /// <summary>
        /// Indique si la sélection est en cours d'initialisation
        /// </summary>
        public bool EstEnInit { get; set; }
    }
}
