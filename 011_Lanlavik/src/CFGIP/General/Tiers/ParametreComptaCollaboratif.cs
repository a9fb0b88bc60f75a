using Lanlavik.CFGIP.General.Parametres.Tiers;
using System.Runtime.Serialization;
namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Both settings are nullable; null means the setting is not set, not that it has a default
    /// value.
    /// </summary>
    [DataContract]
    public class ParametreComptaCollaboratif
    {
        /// <summary>
        /// type d'accès de compta collaboratif
        /// </summary>
        [DataMember(Name = "A")]
        public TypeAccesComptaCollaboratif? TypeAccesComptaCollaboratifId { get; set;}
        /// <summary>
        /// type module compta collaboratif
        /// </summary>
        [DataMember(Name = "B")]
        public TypeModuleComptaCollaboratif? TypeModuleComptaCollaboratifId { get; set; }
    }
}
