/*
 * Maps a JSON object: its account field fills Libelle and its customers array fills the code list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    public class MainteneurDto
    {
        [JsonProperty("account")]
        public string Libelle { get; set; }

        [JsonProperty("customers")]
        public List<string> ListeCodeClientTiersMainteneur { get; set; }
    }
}
