using System.ServiceModel;

using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.GI.External.Licence
{
    // Problème de WCF: On ne peut pas utiliser MessageContract et DataContract sur la même classe
    // http://technet.microsoft.com/fr-fr/library/ms730036.aspx
    [MessageContract]
    public class MettreAJourLicenceParametres
    {
        /// <summary>
        /// Every member of this contract is a header, so the message has no body.
        /// </summary>
        [MessageHeader]
        public ExternalContextV1 Contexte { get; set; }

        [MessageHeader]
        public string CodeUtilisateur { get; set; }

        /// <summary>
        /// Three plain strings describe the master server. Nothing here requires them to be filled
        /// in.
        /// </summary>
        [MessageHeader]
        public string UrlAccesServeurMaitre { get; set; }

        [MessageHeader]
        public string EtiqueteBDDServeurMaitre { get; set; }

        [MessageHeader]
        public string VersionServeurMaitre { get; set; }
    }
}
