using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Identification data for a user account, including the Password member E. The names jump
    /// after D to the documented members.
    /// </summary>
    [DataContract]
    public class IdentificationUtilisateur
    {
        [DataMember(Name = "A")]
        public string Login { get; set; }
        [DataMember(Name = "B")]
        public string Email { get; set; }
        [DataMember(Name = "C")]
        public string Nom { get; set; }
        [DataMember(Name = "D")]
        public string Prenom { get; set; }
        /// <summary>
        /// Mot de passe
        /// </summary>
        [DataMember(Name = "E")]
        public string Password { get; set; }

        /// <summary>
        /// Propriété non utilisé. Comptes obsolètes remplacés par la base de role à ce jour.
        /// Valeur toujours à false.
        /// </summary>
        [DataMember(Name = "F")]
        public bool EstConsultationSeule { get; set; }

        /// <summary>
        /// Identifiant fourni par Azure lors de la synchronisation active directory
        /// </summary>
        [DataMember(Name = "G")]
        public Guid? AzureLanlavikObjectId { get; set; }

        /// <summary>
        /// Indique si l'utilisateur est utilisé pour des traitements techniques
        /// </summary>
        [DataMember(Name = "H")]
        public bool EstUtilisateurTechniqe { get; set; }

        /// <summary>
        /// Utilisé pour les utilisateurs temporaires (plus utilisé à ce jour)
        /// </summary>
        [DataMember(Name = "I")]
        public DateTime? DateExpiration { get; set; }
    }
}
