using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Site of a firm, queryable under "DPSite". CodeSite is expected in the "EU99999999AAAA"
    /// layout, but nothing here checks it. Coordinates and address are separate nested records and
    /// may be null.
    /// </summary>
    [DataContract]
    [MappingName(Name = "DPSite")]
    [Queryable(Value = true)]
    public class DPSite
    {
        /// <summary>
        /// Identifiant du DPSite
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Code du format "EU99999999AAAA"
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeSite")]
        public string CodeSite { get; set; }

        /// <summary>
        /// Libellé du site
        /// </summary>
        [DataMember]
        [MappingName(Name = "LibelleSite")]
        public string LibelleSite { get; set; }

        /// <summary>
        /// Coordonnées du site
        /// </summary>
        [DataMember]
        [MappingName(Name = "CoordSite")]
        public DPCoordonnees CoordSite { get; set; }

        /// <summary>
        /// Adresse du site
        /// </summary>
        [DataMember]
        [MappingName(Name = "AdrSite")]
        public DPAdresse AdrSite { get; set; }
    }
}
