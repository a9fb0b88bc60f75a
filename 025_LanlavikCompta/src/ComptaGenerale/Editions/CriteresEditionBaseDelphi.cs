using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Criteria base whose members also carry the MappingNameCriteres names used for mapping, such
    /// as "sTypEcri" for TypeEcriture.
    /// </summary>
    [MessageContract]
    [DataContract]
    public abstract class CriteresEditionBaseDelphi : CriteresEditionBase
    {
        /// <summary>
        /// Ecritures à prendre en compte.
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name="sTypEcri")]
        [DataMember]
        public string TypeEcriture { get; set; }

        /// <summary>
        /// Edition avec détail.
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name = "bDetail")]
        [DataMember]
        public bool EstEditionDetaillee { get; set; }

        /// <summary>
        /// Une feuille par compte.
        /// </summary>
        [MessageHeader]
        [MappingNameCriteres(Name = "bUnElementPage")]
        [DataMember]
        public bool UnElementParPage { get; set; }
    }
}
