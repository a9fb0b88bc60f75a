using Lanlavik.GI.External.Streaming;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Lanlavik.GI.External.Licence
{
    // Problème de WCF: On ne peut pas utiliser MessageContract et DataContract sur la même classe
    // http://technet.microsoft.com/fr-fr/library/ms730036.aspx
    [MessageContract]
    public class LicenceSecondaireStreamParametres : StreamParametersGIExterne
    {
        /// <summary>
        /// Added as a header next to the inherited Context and CollaborateurId headers, because the
        /// body is reserved for the inherited stream.
        /// </summary>
        [MessageHeader]
        public string CodeUtilisateur { get; set; }
    }
}
