/*
 * Response of a domain lookup: the JSON value array is read into a list of DetailDomaineReponse,
 * in addition to the members of the base response class.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    public class InfosDomaineGet : ElreNexResponseBase
    {
        [JsonProperty(PropertyName = "value")]
        public List<DetailDomaineReponse> ListeDetailDomaineReponse { get; set; }
    }
}
