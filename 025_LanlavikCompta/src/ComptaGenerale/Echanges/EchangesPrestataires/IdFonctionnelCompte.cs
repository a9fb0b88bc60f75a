using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Class definissant l'identifiant fonctionnel d'un compte
    /// </summary>
    public class IdFonctionnelCompte
    {
        #region propriétés
        /// <summary>
        /// Numéro du compte
        /// </summary>
        [Key()]
        public string NoCompte { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [Key()]
        public Guid ExerciceId { get; set; }
        #endregion
    }
}
