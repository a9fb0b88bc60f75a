using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Interface d'une consultation des mouvements.
    /// </summary>
    public interface IConsultationMvtUI
    {
        /// <summary>
        /// Liste des mouvements consultés.
        /// </summary>
        List<LigneConsultationMvtUI> ListeMvt { get; set; }

        /// <summary>
        /// Paramètres d'affichage de la consultation.
        /// </summary>
        ParamVisuelConsultationMvtUI ParamAffichage { get; set; }
    }
}
