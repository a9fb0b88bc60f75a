using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Class definissant l'identifiant fonctionnel d'une ligne activite analytique
    /// </summary>
    public class IdFonctionnelActiviteAnaCOFTW
    {
        #region propriétés
        /// <summary>
        /// Code de l'activite (6 caracteres)
        /// </summary>
        [Key()]
        public string Code { get; set; }

        /// <summary>
        /// Code de la Decoupe (1 caractere)
        /// Peut être vide
        /// </summary>
        [Key()]
        public string DecoupeActif { get; set; }
        #endregion

    }
}
