using System.Xml.Serialization;

namespace Lanlavik.Compta.Interop.Menus
{
    /// <summary>
    /// Paramètres d'entrée et de retour du carnet d'adresses
    /// </summary>
    public class ParametresCarnetAdresses
    {
        /// <summary>
        /// Destinataires
        /// </summary>
        [XmlElement]
        public string Destinataires { get; set; }

        /// <summary>
        /// Cc
        /// </summary>
        [XmlElement]
        public string Cc { get; set; }

        /// <summary>
        /// Cci
        /// </summary>
        [XmlElement]
        public string Cci { get; set; }

        /// <summary>
        /// Controle la visibilité de la partie copie visible
        /// </summary>
        [XmlElement]
        public bool CopiesVisibles { get; set; }

        /// <summary>
        /// Liste des clients
        /// </summary>
        [XmlElement]
        public string ListeClients { get; set; }

        /// <summary>
        /// Liste des collaborateurs
        /// </summary>
        [XmlElement]
        public string ListeCollas { get; set; }
    }
}
