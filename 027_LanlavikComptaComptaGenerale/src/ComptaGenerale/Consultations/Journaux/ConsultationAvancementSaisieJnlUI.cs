using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Classe associant le nombre de mvt par mois d'une structure de saisie
    /// </summary>
    public class ConsultationAvancementSaisieJnlUI
    {
        /// <summary>
        /// Code du jnl associé à la spécif
        /// </summary>
        public string CodeJnl { get; set; }

        /// <summary>
        /// Libellé du journal associé à la spécif 
        /// </summary>
        public string LibJnl { get; set; }

        /// <summary>
        /// La date de derniere écriture sur le journal
        /// </summary>
        public DateTime DateDerniereEcri { get; set; }

        /// <summary>
        /// Liste des mois (spécif saisie)
        /// </summary>
        public List<ConsultationAvancementSaisieJnlNbMvtUi> Mois { get; set; }

        /// <summary>
        /// Total de l'exo (spécif saisie)
        /// </summary>
        public ConsultationAvancementSaisieJnlNbMvtUi TotalExo { get; set; }

    }
}
