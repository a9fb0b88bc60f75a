using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Représente les données relatives à la localisation du collaborateur.
    /// </summary>
    [DataContract]
    public class LocalisationCollaborateurV1
    {
        /// <summary>
        /// Obtient ou définit le code du groupe du collaborateur.
        /// </summary>
        [DataMember(Name = "B")]
        public string CodeGroupe { get; set; }

        /// <summary>
        /// Obtient ou définit le code du secteur du collaborateur.
        /// </summary>
        [DataMember(Name = "C")]
        public string CodeSecteur{ get; set; }

        /// <summary>
        /// Obtient ou définit le code du site du collaborateur.
        /// </summary>
        [DataMember(Name = "D")]
        public string CodeSite { get; set; }
    }
}
