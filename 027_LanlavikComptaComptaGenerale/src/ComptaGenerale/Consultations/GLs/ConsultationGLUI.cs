using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Consultation GL
    /// </summary>
    public class ConsultationGLUI : IConsultationMvtUI
    {
        /// <summary>
        /// L'identifiant unique de la consultation GL
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Solde N du compte.
        /// </summary>
        public decimal SoldeP { get; set; }

        /// <summary>
        ///  Solde N-1 du compte.
        /// </summary>
        public decimal SoldePMoins1 { get; set; }

        /// <summary>
        /// Paramètres d'affichage généraux de la consultation
        /// </summary>
        public ParamVisuelConsultationMvtUI ParamAffichage { get; set; }

        /// <summary>
        /// Liste des mouvements
        /// </summary>
        public List<LigneConsultationMvtUI> ListeMvt { get; set; }

        /// <summary>
        /// Commentaires de compte
        /// </summary>
        public CommentairesCompteUI CommentairesCompte { get; set; }

        /// <summary>
        /// Rapprochememnt
        /// </summary> 
        public Rapprochement Rapprochement { get; set; }
    }
}
