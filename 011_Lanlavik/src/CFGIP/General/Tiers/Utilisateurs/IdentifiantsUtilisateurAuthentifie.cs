using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Identity of the authenticated user. IdCollaborateur is null when no collaborator exists.
    /// </summary>
    [DataContract]
    public class IdentifiantsUtilisateurAuthentifie
    {
        /// <summary>
        /// L'identifiant du collaborateur associé à l'utilisateur
        /// </summary>
        [DataMember(Name = "A")]
        public Guid IdUtilisateur { get; set; }

        /// <summary>
        /// Identifiant du collaborateur s'il est existant
        /// </summary>
        [DataMember(Name = "B")]
        public Guid? IdCollaborateur { get; set; }

        /// <summary>
        /// Login de l'utilisateur
        /// </summary>
        [DataMember(Name = "C")]
        public string Login { get; set; }

        /// <summary>
        /// Code du collaborateur associé à l'utilisateur
        /// </summary>
        [DataMember(Name = "D")]
        public string CodeCollaborateur { get; set; }
    }
}
