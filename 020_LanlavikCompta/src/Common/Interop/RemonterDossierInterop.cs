using System.Xml.Serialization;

namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// RemonterDossierInterop
    /// Permet d'invoquer RemonterDossierCPTADelpphi en traversant les frontières avec les bonnes infos de connexion
    /// </summary>
    public class RemonterDossierInterop
    {
        /// <summary>
        /// Code dossier
        /// </summary>
        [XmlElement]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Chemin de la base commune
        /// </summary>
        [XmlElement]
        public string CheminBaseCommune { get; set; }

        /// <summary>
        /// Domaine ID
        /// </summary>
        [XmlElement]
        public int DomaineId { get; set; }
    }
}
