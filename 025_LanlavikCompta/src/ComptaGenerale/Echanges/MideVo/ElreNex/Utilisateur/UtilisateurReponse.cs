using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Réponse d'ElreNex à la publication des utilisateurs : le détail de chaque utilisateur publié.
    /// </summary>
    public class UtilisateurReponse : ElreNexResponseBase
    {
        /// <summary>
        /// Détail par utilisateur publié.
        /// </summary>
        public List<UtilisateurDetail> ListeUtilisateurDetail { get; set; }
    }
}
