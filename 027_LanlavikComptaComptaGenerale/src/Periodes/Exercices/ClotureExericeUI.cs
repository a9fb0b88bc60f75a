using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de l'écran de clôture de l'exercice
    /// </summary>
    public class ClotureExericeUI
    {
        /// <summary>
        /// Paramètres de contexte de la clôture
        /// </summary>
        public ParamContexteCloture ParamContexteCloture { get; set; }

        /// <summary>
        /// Liste des exercices consultés
        /// </summary>
        public List<ConsultationExercice> ListeConsultationExercice { get; set; }
    }
}
