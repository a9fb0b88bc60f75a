using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{    /// <summary>
     /// Droit sur une fonctionnalité.
     /// </summary>
    [DataContract]
    public class Droit
    {
        /// <summary>
        /// Identifier de l'application.
        /// </summary>
        [DataMember(Name="A")]
        public Common.Application ApplicationId { get; set; }

        /// <summary>
        /// Identifiant de la fonctionnalité.
        /// </summary>
        [DataMember(Name = "B")]
        public string FonctionnaliteCode { get; set; }

        /// <summary>
        /// Code du module auquel appartient la fonctionnalité.
        /// </summary>
        [DataMember(Name = "C")]
        public string ModuleApplicatifCode { get; set; }

        /// <summary>
        /// Identifiant du role auquel appartient le droit.
        /// </summary>
        [DataMember(Name = "D")]
        public System.Guid RoleId { get; set; }
    }
}
