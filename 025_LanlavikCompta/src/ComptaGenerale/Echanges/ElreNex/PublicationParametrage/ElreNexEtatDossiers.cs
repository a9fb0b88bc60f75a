using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Classe correspondant au DTO de la liste des dossiers avec leur état
    /// </summary>
    public class ElreNexEtatDossiers : IElreNexDto
    {
        /// <summary>
        /// The JSON name differs from the property name, and the partner matches on the JSON name,
        /// so renaming the property is harmless but changing the attribute is not.
        /// </summary>
        [JsonProperty("AppelActivationDossierElreNex")]
        public List<ElreNexMAJEtatDossierDto> ListeDossierMAJEtat { get; set; }
    }
}
