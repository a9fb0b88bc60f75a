using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
    /// <summary>
    /// Consultation résultat de la recherche d'écriture
    /// </summary>
    public class ConsultationRechEcriUI : IConsultationMvtUI
    {
        /// <summary>
        /// L'identifiant unique de la consultation RechEcri
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Paramètres d'affichage généraux de la consultation
        /// </summary>
        public ParamVisuelConsultationMvtUI ParamAffichage { get; set; }

        /// <summary>
        /// Liste des mouvements
        /// </summary>
        public List<LigneConsultationMvtUI> ListeMvt { get; set; }


    }
}
