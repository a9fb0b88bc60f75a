using System;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Classe correspondant au DTO du retour de la MAJ de l'état d'un dossier
    /// </summary>
    public class ElreNexMAJEtatDossierRetourDto
    {
        /// <summary>
        /// Code is an int, so a missing "Code" reads as 0, which cannot be told apart from a real
        /// zero.
        /// </summary>
        [JsonProperty("Code")]
        public int Code { get; set; }

        /// <summary>
        /// DossierId matches the returned entry to the folder that was sent.
        /// </summary>
        [JsonProperty("DossierId")]
        public Guid DossierId { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }
    }
}
