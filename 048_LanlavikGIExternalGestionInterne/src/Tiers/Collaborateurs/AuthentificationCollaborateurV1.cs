using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Représente les données d'authentification d'un utilisateur
    /// </summary>
    [DataContract]
    public class AuthentificationCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit  le mot de passe de l'utilisateur.
        /// </summary>
        [DataMember(Name = "A")]
        public string MotDePasse { get; set; }

        /// <summary>
        /// Obtient ou définit  le code utilisateur.
        /// </summary>
        [DataMember(Name = "B")]
        public string CodeUtilisateur { get; set; }
    }
}
