using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Class definissant l'identifiant fonctionnel d'une ligne lettrage
    /// </summary>
    public class IdFonctionnelLettrageCOFTW
    {
        #region propriétés
        /// <summary>
        /// Numéro de compte du compte du mvt
        /// </summary>
        [Key()]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Code lettrage du mvt
        /// </summary>
        [Key()]
        public string CodeLettrage { get; set; }

        #endregion
    }
}
