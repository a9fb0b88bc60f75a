using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Classe décrivant les filtres d'une consultation de suivi saisie Jnx
    /// </summary>
    public class FiltresConsultationAvancementJnx
    {
        /// <summary>
        /// Id de l'exercice sur lequel on calcul
        /// </summary>
        public Guid ExerciceId { get; set; }
    }
}
