using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP FRP
    /// </summary>
    [MappingName(Name = "DPFRP"), Queryable(Value = true)]
    [DataContract]
    public class DPFRP
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// NrFrpSIE
        /// </summary>
        [DataMember, MappingName(Name = "NrFrpSIE")]
        public string NrFrpSIE { get; set; }

        /// <summary>
        /// NrFrpDossier
        /// </summary>
        [DataMember, MappingName(Name = "NrFrpDossier")]
        public string NrFrpDossier { get; set; }

        /// <summary>
        /// NrFrpCle
        /// </summary>
        [DataMember, MappingName(Name = "NrFrpCle")]
        public string NrFrpCle { get; set; }

        /// <summary>
        /// NrFrpCDI
        /// </summary>
        [DataMember, MappingName(Name = "NrFrpCDI")]
        public string NrFrpCDI { get; set; }

        /// <summary>
        /// NrFrpCodeService
        /// </summary>
        [DataMember, MappingName(Name = "NrFrpCodeService")]
        public string NrFrpCodeService { get; set; }

        /// <summary>
        /// NrFrpRegime
        /// </summary>
        [DataMember, MappingName(Name = "NrFrpRegime")]
        public string NrFrpRegime { get; set; }

    }//Class end
}//Namespace end
