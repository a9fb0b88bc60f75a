using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Retour de l'activation des dossiers ElreNex.
    /// </summary>
    [DataContract]
    public class ElreNexEtatDossiersRetourV1
    {
        /// <summary>
        /// Retour d'ElreNex pour chaque dossier.
        /// </summary>
        [DataMember]
        public List<ElreNexMAJEtatDossierRetourDtoV1> RetourAppelActivationDossierElreNex { get; set; }
    }
}
