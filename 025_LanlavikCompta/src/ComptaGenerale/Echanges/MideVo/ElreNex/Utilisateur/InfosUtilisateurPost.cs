using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Requête de publication d'une liste d'utilisateurs vers ElreNex.
    /// </summary>
    public class InfosUtilisateurPost : IElreNexDto
    {
        /// <summary>
        /// Vrai pour forcer l'envoi.
        /// </summary>
        public bool EnvoiForce { get; set; }

        /// <summary>
        /// Utilisateurs à publier.
        /// </summary>
        public List<Utilisateur> Liste { get; set; }
    }
}
