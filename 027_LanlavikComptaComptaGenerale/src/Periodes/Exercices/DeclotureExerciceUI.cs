using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de l'écran de déclôture de l'exercice
    /// </summary>
    public class DeclotureExerciceUI
    {
        /// <summary>
        /// Paramètres de contexte de la déclôture
        /// </summary>
        public ParamContexteDecloture ParamContexteDecloture { get; set; }

        /// <summary>
        /// Liste des exercices consultés
        /// </summary>
        public List<ConsultationExercice> ListeConsultationExercice { get; set; }
    }
}
