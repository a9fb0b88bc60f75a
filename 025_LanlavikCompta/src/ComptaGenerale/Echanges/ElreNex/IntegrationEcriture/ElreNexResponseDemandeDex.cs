/*
 * Response that carries a byte array under the stream key; Newtonsoft reads a base64 JSON string
 * into the byte[].
 */
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    public class ElreNexResponseDemandeDex : ElreNexResponseBase
    {
        [JsonProperty("stream")]
        public byte[] StreamDEX { get; set; }
    }
}
