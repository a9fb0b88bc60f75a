using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>Dto des paramètres communs aux abonnements</summary>
    public class ParamsDto
    {
        /// <summary>Liste des paramètres communs</summary>
        [JsonProperty("params")]
        public List<ParamDto> Params { get; set; }
    }
}
