using System;
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une classe représentant une commune
    /// </summary>
    [DataContract]
    public class Commune
    {
        /// <summary>
        /// L'identifiant de la commune
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        /// <summary>
        /// Le code INSEE de la commune
        /// </summary>
        [DataMember(Name = "B")]
        public string CodeInsee { get; set; }

        /// <summary>
        /// Le libellé de la commune
        /// </summary>
        [DataMember(Name = "C")]
        public string Nom { get; set; }

        /// <summary>
        /// Le code postal de la commune 
        /// </summary>
        [DataMember(Name = "D")]
        public string CodePostal { get; set; }

        /// <summary>
        /// Le code du département de la commune
        /// </summary>
        [DataMember(Name = "E")]
        public string IdDepartement { get; set; }

        /// <summary>
        /// Le code postal spécifique permant d'identifier les grands comptes
        /// </summary>
        [DataMember(Name = "F")]
        public string IdPoint
        {
            // Serialized under the member name "F", like the other members of this class.
            get;
            set;
        }
    }
}
