/*
 * Response whose Value JSON array is read into a list of ElreNexMAJEtatDossierRetourDto, each of
 * which holds a code, a dossier Id and a message.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    public class ElreNexEtatDossiersRetour : ElreNexResponseBase
    {
        [JsonProperty("Value")]
        public List<ElreNexMAJEtatDossierRetourDto> RetourAppelActivationDossierElreNex { get; set; }

    }
}
