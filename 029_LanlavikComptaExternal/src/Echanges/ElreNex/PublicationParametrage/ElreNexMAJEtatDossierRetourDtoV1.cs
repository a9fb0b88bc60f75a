using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Retour d'ElreNex pour la mise à jour de l'état d'un dossier.
    /// </summary>
    [DataContract]
    public class ElreNexMAJEtatDossierRetourDtoV1
    {
        /// <summary>
        /// Code retour.
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Message retour.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
