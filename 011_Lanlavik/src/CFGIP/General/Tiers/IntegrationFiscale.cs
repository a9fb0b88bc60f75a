using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Informations de la description de l'intégration fiscale d'une entreprise
    /// </summary>
    [DataContract]
    public class IntegrationFiscale
    {
        /// <summary>
        /// Périmètre de l'intégration fiscale
        /// </summary>
        [DataMember(Name = "A")]
        public PerimetreIntegrationFiscale? PerimetreIntegrationFiscale { get; set; }
        /// <summary>
        /// Date d'entrée dans l'intégration fiscale
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime? DateEntree { get; set; }
        /// <summary>
        /// Date de sortie de l'intégration fiscale
        /// </summary>
        [DataMember(Name = "C")]
        public DateTime? DateSortie { get; set; }
        /// <summary>
        /// Pourcentage de détention directe
        /// </summary>
        [DataMember(Name = "D")]
        public decimal? DetentionDirecte { get; set; }
        /// <summary>
        /// Pourcentage de détention indirecte
        /// </summary>
        [DataMember(Name = "E")]
        public decimal? DetentionIndirecte { get; set; }
    }
}
