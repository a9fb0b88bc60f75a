using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Paramètres de la saisie d'un intervalle de dates dans l'exercice
    /// </summary>
    public class ParametresSaisieIntervalleDateExoUI
    {
        /// <summary>
        /// Identifiant du dossier dont les exercices bornent l'intervalle
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Titre de la fenêtre modale
        /// </summary>
        public string TitreModale { get; set; }
    }
}
