using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Représente le droits collaboratifs du collaborateur
    /// </summary>
    [DataContract]
    public class RolesCollaboratifsV1
    {
        /// <summary>
        /// Obtient ou définit le flag "Comptable"
        /// </summary>
        [DataMember(Name = "A")]
        public bool Comptable { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "Administrateur".
        /// </summary>
        [DataMember(Name = "B")]
        public bool Administrateur { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "Administratif"
        /// </summary>
        [DataMember(Name = "C")]
        public bool Administratif { get; set; }

        /// <summary>
        /// Obtient ou définit le flag "ASynchroniser".
        /// </summary>
        [DataMember(Name = "D")]
        public bool ASynchroniser { get; set; }
    }
}
