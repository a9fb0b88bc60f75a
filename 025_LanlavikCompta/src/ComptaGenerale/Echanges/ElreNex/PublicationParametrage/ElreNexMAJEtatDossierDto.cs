using System;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Classe correspondant au DTO de la MAJ de l'état d'un dossier
    /// </summary>
    public class ElreNexMAJEtatDossierDto
    {
        /// <summary>
        /// Folder whose activation state is being changed.
        /// </summary>
        [JsonProperty("DossierId")]
        public Guid DossierId { get; set; }

        [JsonProperty("DtAppel")]
        public DateTime DtAppel { get; set; }

        /// <summary>
        /// True activates the folder, false deactivates it.
        /// </summary>
        [JsonProperty("EtatDossier")]
        public bool EtatDossier { get; set; }

        /// <summary>
        /// The login and the user name identify who made the call.
        /// </summary>
        [JsonProperty("Login")]
        public string Login { get; set; }

        [JsonProperty("NomUtilisateur")]
        public string NomUtilisateur { get; set; }
    }
}
