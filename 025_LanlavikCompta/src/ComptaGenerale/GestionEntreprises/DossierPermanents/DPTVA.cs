using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// VAT settings of the permanent file. Unlike the other records, even the key Id is nullable,
    /// so an instance may carry no identifier yet, and every field can be null when a setting is
    /// not filled in. Each setting (liability, regime, chargeability, periodicity) comes as an Id
    /// and label pair plus an option with its own Id, label and start date; the label is only for
    /// display and the Id is what should be compared. JourLimiteDepot is documented as a number
    /// from 1 to 7, but the range is not enforced in this record.
    /// </summary>
    [DataContract]
    [MappingName(Name = "DPTVA")]
    [Queryable(Value = true)]
    public class DPTVA
    {
        /// <summary>
        /// Identifiant du DPTVA
        /// </summary>
        [Key]
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary>
        /// Id de l'assujetissement de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "AssujetissementId")]
        public int? AssujetissementId { get; set; }

        /// <summary>
        /// Libellé de l'assujetissement de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "AssujetissementLib")]
        public string AssujetissementLib { get; set; }

        /// <summary>
        /// Id de l'option de l'assujetissement à la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "AssujetissementOptionId")]
        public int? AssujetissementOptionId { get; set; }

        /// <summary>
        /// Libellé de l'option de l'assujetissement à la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "AssujetissementOptionLib")]
        public string AssujetissementOptionLib { get; set; }

        /// <summary>
        /// Date de début de l'option de l'assujetissement à la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "AssujetissementOptionDtDeb")]
        public DateTime? AssujetissementOptionDtDeb { get; set; }

        /// <summary>
        /// Id du régime de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RegimeId")]
        public int? RegimeId { get; set; }

        /// <summary>
        /// Libellé du régime de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RegimeLib")]
        public string RegimeLib { get; set; }

        /// <summary>
        /// Id de l'option du régime de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RegimeOptionId")]
        public int? RegimeOptionId { get; set; }

        /// <summary>
        /// Libellé de l'option du régime de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RegimeOptionLib")]
        public string RegimeOptionLib { get; set; }

        /// <summary>
        /// Date de début de l'option du régime de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RegimeOptionDtDeb")]
        public DateTime? RegimeOptionDtDeb { get; set; }

        /// <summary>
        /// Id de l'exigibilité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "ExigibiliteId")]
        public int? ExigibiliteId { get; set; }

        /// <summary>
        /// Libellé de l'exigibilité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "ExigibiliteLib")]
        public string ExigibiliteLib { get; set; }

        /// <summary>
        /// Id de l'option de l'exigibilité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "ExigibiliteOptionId")]
        public int? ExigibiliteOptionId { get; set; }

        /// <summary>
        /// Libellé de l'option de l'exigibilité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "ExigibiliteOptionLib")]
        public string ExigibiliteOptionLib { get; set; }

        /// <summary>
        /// Date de début de l'option de l'exigibilité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "ExigibiliteOptionDtDeb")]
        public DateTime? ExigibiliteOptionDtDeb { get; set; }

        /// <summary>
        /// Id de la périodicité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "PeriodiciteId")]
        public int? PeriodiciteId { get; set; }

        /// <summary>
        /// Libellé de la périodicité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "PeriodiciteLib")]
        public string PeriodiciteLib { get; set; }

        /// <summary>
        /// Id de l'option de la périodicité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "PeriodiciteOptionId")]
        public int? PeriodiciteOptionId { get; set; }

        /// <summary>
        /// Libellé de l'option de la périodicité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "PeriodiciteOptionLib")]
        public string PeriodiciteOptionLib { get; set; }

        /// <summary>
        /// Date de début de l'option de la périodicité de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "PeriodiciteOptionDtDeb")]
        public DateTime? PeriodiciteOptionDtDeb { get; set; }

        /// <summary>
        /// Id de Réalisation de la déclaration de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RealisationDeclId")]
        public int? RealisationDeclId { get; set; }

        /// <summary>
        /// Libellé de Réalisation de la déclaration de la TVA
        /// </summary>
        [DataMember]
        [MappingName(Name = "RealisationDeclLib")]
        public string RealisationDeclLib { get; set; }

        /// <summary>
        /// Numéro de jour limite de dépôt de la TVA (nombre entre 1 et 7)
        /// </summary>
        [DataMember]
        [MappingName(Name = "JourLimiteDepot")]
        public int? JourLimiteDepot { get; set; }
    }
}
