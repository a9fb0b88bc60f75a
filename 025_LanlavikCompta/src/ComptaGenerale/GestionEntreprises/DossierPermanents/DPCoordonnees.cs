using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP coordonnées
    /// </summary>   
    [MappingName(Name = "DPCoordonnees"), Queryable(Value = true)]
    [DataContract]
    public class DPCoordonnees
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// TelephoneFixe
        /// </summary>
        [DataMember, MappingName(Name = "TelephoneFixe")]
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// TelephonePortable
        /// </summary>
        [DataMember, MappingName(Name = "TelephonePortable")]
        public string TelephonePortable { get; set; }

        /// <summary>
        /// TelephoneFax
        /// </summary>
        [DataMember, MappingName(Name = "TelephoneFax")]
        public string TelephoneFax { get; set; }

        /// <summary>
        /// EMail
        /// </summary>
        [DataMember, MappingName(Name = "EMail")]
        public string EMail { get; set; }

        /// <summary>
        /// SiteWeb
        /// </summary>
        [DataMember, MappingName(Name = "SiteWeb")]
        public string SiteWeb { get; set; }
    }//Class end
}//Namespace end
