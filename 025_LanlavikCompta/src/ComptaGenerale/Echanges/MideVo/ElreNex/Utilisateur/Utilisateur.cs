using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    /// <summary>
    /// Utilisateur publié vers ElreNex : identité, rattachement (site, groupe, secteur), visibilité
    /// des dossiers et rôle.
    /// </summary>
    [DataContract]
    public class Utilisateur
    {
        /// <summary>
        /// Code (login) de l'utilisateur.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Adresse électronique.
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Nom.
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Prénom.
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }

        /// <summary>
        /// Code du site.
        /// </summary>
        [DataMember]
        public string Site { get; set; }

        /// <summary>
        /// Code du groupe.
        /// </summary>
        [DataMember]
        public string Groupe { get; set; }

        /// <summary>
        /// Code du secteur.
        /// </summary>
        [DataMember]
        public string Secteur { get; set; }

        /// <summary>
        /// Visibilité des dossiers.
        /// </summary>
        [DataMember]
        public int Visibilite { get; set; }

        /// <summary>
        /// Rôle sur ElreNex.
        /// </summary>
        [DataMember]
        public RoleUtilisateurElreNex RoleElreNex { get; set; }
    }
}
