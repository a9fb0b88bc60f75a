namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Détail de la publication d'un utilisateur vers ElreNex.
    /// </summary>
    public class UtilisateurDetail
    {
        /// <summary>
        /// Code d'erreur de la publication de l'utilisateur (null en cas de succès).
        /// </summary>
        public int? Erreur { get; set; }
    }
}
