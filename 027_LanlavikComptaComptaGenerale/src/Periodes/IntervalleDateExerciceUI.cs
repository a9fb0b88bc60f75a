using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// UIEntity de la saisie d'un intervalle de dates dans l'exercice
    /// </summary>
    public class IntervalleDateExerciceUI
    {
        /// <summary>
        /// Date de début de l'intervalle
        /// </summary>
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin de l'intervalle
        /// </summary>
        public DateTime? DateFin { get; set; }
    }
}
