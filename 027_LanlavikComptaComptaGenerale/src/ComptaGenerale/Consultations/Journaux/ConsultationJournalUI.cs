using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Consultation journal 
    /// </summary>
    public class ConsultationJournalUI : IConsultationMvtUI
    {
        /// <summary>
        /// L'identifiant unique de la consultation GL
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Liste des mouvements
        /// </summary>
        public List<LigneConsultationMvtUI> ListeMvt { get; set; }

        /// <summary>
        /// Paramètres d'affichage généraux de la consultation
        /// </summary>
        public ParamVisuelConsultationMvtUI ParamAffichage { get; set; }
    }
}
