/*
 * JSON item of a domain listing: Newtonsoft maps domainInfo to InfosDomaine and hasAdmin to
 * PossedeUtilisateurAdmin, which reads false when the key is absent.
 */
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public class DetailDomaineReponse
    {
        [JsonProperty(PropertyName = "domainInfo")]
        public InfosDomaineReponse InfosDomaine { get; set; }

        [JsonProperty(PropertyName = "hasAdmin")]
        public bool PossedeUtilisateurAdmin { get; set; }
    }
}
