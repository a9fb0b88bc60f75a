using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Class definissant l'identifiant fonctionnel d'une ligne pointage
    /// </summary>
    public class IdFonctionnelPointage
    {
        #region propriétés

        /// <summary>
        /// Date du pointage
        /// </summary>
        [Key()]
        public System.DateTime Date { get; set; }
        /// <summary>
        /// Indique s'il s'agit d'un rapprochement TVA
        /// </summary>
        [Key()]
        public bool EstRapprochementTVA { get; set; }
        /// <summary>
        /// Numéro du compte
        /// </summary>
        [Key()]
        public string NumeroCompte { get; set; }
        #endregion
    }
}
