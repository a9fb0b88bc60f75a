using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Écart entre les utilisateurs à publier et ceux déjà publiés vers ElreNex.
    /// </summary>
    public class UtilisateurDelta
    {
        /// <summary>
        /// Utilisateurs ajoutés.
        /// </summary>
        public List<Utilisateur> ListeUtilisateurAjoute { get; set; }

        /// <summary>
        /// Utilisateurs modifiés.
        /// </summary>
        public List<Utilisateur> ListeUtilisateurModifie { get; set; }

        /// <summary>
        /// Utilisateurs supprimés.
        /// </summary>
        public List<Utilisateur> ListeUtilisateurSupprime { get; set; }

        /// <summary>
        /// Ensemble des utilisateurs à envoyer.
        /// </summary>
        public List<Utilisateur> ListeUtilisateurDelta { get; set; }
    }
}
