using System;

using System.Collections.Generic;

using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Format(s) d'EDI liés à un type de convention
    /// </summary>
    public class TypeConventionFormatEDI
    {
        #region Format d'EDI
        /// <summary>
        /// Format d'EDI
        /// </summary>
        [Key]
        public FormatEDI? FormatEDI { get; set; }
        #endregion Format d'EDI
    }

    /// <summary>
    /// Type(s) de partenaire liés à un type de convention
    /// </summary>
    public class TypeConventionTypePartenaire
    {
        #region Type de partenaire
        /// <summary>
        /// Type de partenaire
        /// </summary>
        [Key]
        public TypePartenaire? TypePartenaire { get; set; }
        #endregion Type de partenaire
    }

    /// <summary>
    /// Type de convention
    /// </summary>
    [DataContract]
    public class TypeConvention
    {
        #region IDs
        /// <summary>
        /// Id de la convention
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Id du partenaire EDI
        /// </summary>
        [DataMember]
        public Guid? PartenaireEDIId { get; set; }

        /// <summary>
        /// Id du tiers déclarant
        /// </summary>
        [DataMember]
        public Guid? TiersDeclarantId { get; set; }

        /// <summary>
        /// Id de l'émetteur
        /// </summary>
        [DataMember]
        public Guid? EmetteurId { get; set; }
        #endregion IDs

        #region Type de flux
        /// <summary>
        /// Type de flux
        /// </summary>
        [DataMember]
        public TypeFlux TypeFlux { get; set; }
        #endregion Type de flux

        #region Code
        /// <summary>
        /// Code de la convention
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }
        #endregion Code

        #region Libellé
        /// <summary>
        /// Libellé de la convention
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        #endregion Libellé

        #region Dates
        /// <summary>
        /// Date début de la convention
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date fin de la convention
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }
        #endregion Dates

        #region Format(s) d'EDI
        /// <summary>
        /// Format(s) d'EDI liés à la convention
        /// </summary>
        [DataMember]
        public List<TypeConventionFormatEDI> ListeFormatEDI { get; set; }
        #endregion Format(s) d'EDI

        #region Type de partenaire
        /// <summary>
        /// Type(s) de partenaire liés à la convention
        /// </summary>
        [DataMember]
        public List<TypeConventionTypePartenaire> ListeTypePartenaire { get; set; }
        #endregion Type de partenaire
    }
}
