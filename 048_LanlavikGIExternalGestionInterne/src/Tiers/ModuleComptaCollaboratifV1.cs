using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Classe qui donne le code du module de compta collaborative et s'il est actif ou non
    /// </summary>
    [DataContract]
    public class ModuleComptaCollaboratifV1
    {
        /// <summary>
        /// Le code du module comptalis dont il s'agit
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit le module est actif              
        /// </summary>
        [DataMember]
        [Key]
        public bool Actif { get; set; }

        /// <summary>
        /// Obtient ou définit le type d'accès à la compta du collaborateur
        /// </summary>
        [DataMember]
        public TypeAccesComptaCollaboratifV1 TypeAccesComptaCollaboratif { get; set; }
    }
}
