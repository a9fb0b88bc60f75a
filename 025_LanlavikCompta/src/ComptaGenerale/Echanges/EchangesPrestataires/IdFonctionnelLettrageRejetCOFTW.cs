using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Class definissant l'identifiant fonctionnel d'une ligne lettrage d'un mouvements rejeté
    /// </summary>
    public class IdFonctionnelLettrageRejetCOFTW : IdFonctionnelLettrageCOFTW
    {
        #region propriétés
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [Key()]
        public Guid MvtId { get; set; }

        #endregion
    }
}
