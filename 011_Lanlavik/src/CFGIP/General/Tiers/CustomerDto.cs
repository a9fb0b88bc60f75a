using Newtonsoft.Json;
using Lanlavik.CFGIP.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// DTO customer
    /// </summary>
    [DataContract]
    public class CustomerDto
    {
        /// <summary>
        /// Identifiant du client
        /// </summary>
        [JsonProperty("customerid")]
        public string ClientId { get; set; }

        /// <summary>
        /// Identifiant de l'application
        /// </summary>
        [JsonProperty("applicationcode")]
        public string CodeApplication { get; set; }

        /// <summary>
        /// Liste des tiers mainteneurs du client
        /// </summary>
        [JsonProperty("maintenanceTiers")]
        public List<MainteneurDto> TiersMainteneur { get; set; }

        /// <summary>
        /// Indique si le tiers mainteneur est lanlavik
        /// </summary>
        [JsonProperty("isMaintenanceTierLANLAVIK")]
        public bool? EstTiersMainteneurLanlavik { get; set; }

        /// <summary>
        /// Liste des distributeurs qui sont en relation avec le client
        /// </summary>
        [JsonProperty("distributorTiers")]
        public List<DistributeurDto> Distributeur { get; set; }

        /// <summary>
        /// Indique si le distributeur est lanlavik
        /// </summary>
        [JsonProperty("isDistributorTierLANLAVIK")]
        public bool? EstDistributeurLanlavik { get; set; }
    }
}
