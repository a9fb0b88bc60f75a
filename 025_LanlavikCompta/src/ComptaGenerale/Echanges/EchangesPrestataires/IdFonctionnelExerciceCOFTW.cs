using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Class definissant l'identifiant fonctionnel d'une ligne exercice
    /// </summary>
    public class IdFonctionnelExerciceCOFTW
    {
        #region propriétés
        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        [Key()]
        public DateTime DtDebut { get; set; }

        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        [Key()]
        public DateTime DtFin { get; set; }
        #endregion
    }
}
