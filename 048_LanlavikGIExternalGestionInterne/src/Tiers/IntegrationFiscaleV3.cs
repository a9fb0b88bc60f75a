using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant l'intégration fiscale d'un client V3
    /// </summary>
    [DataContract]
    public class IntegrationFiscaleV3
    {
        /// <summary>
        /// Obtient ou définit l'identifiant du périmètre entrant
        /// </summary>
        [DataMember]
        public short? PerimetreId { get; set; }

        /// <summary>
        /// Obtient ou définit le code du périmètre entrant
        /// </summary>
        [DataMember]
        public string PerimetreLib { get; set; }

        /// <summary>
        /// Obtient ou définit la date d'entrée dans le groupe
        /// </summary>
        [DataMember]
        public DateTime? DateEntreeGroupe { get; set; }

        /// <summary>
        /// Obtient ou définit la date de sortie du groupe
        /// </summary>
        [DataMember]
        public DateTime? DateSortieGroupe { get; set; }

        /// <summary>
        /// Obtient ou définit le pourcentage de détention indirecte
        /// </summary>
        [DataMember]
        public decimal? PourcDetentionIndirecte { get; set; }

        /// <summary>
        /// Obtient ou définit le pourcentage de détention directe
        /// </summary>
        [DataMember]
        public decimal? PourcDetentionDirecte { get; set; }

        /// <summary>
        /// Obtient ou définit le pourcentage de détention du groupe
        /// </summary>
        [DataMember]
        public decimal? PourcDetentionGroupe { get; set; }
    }
}
