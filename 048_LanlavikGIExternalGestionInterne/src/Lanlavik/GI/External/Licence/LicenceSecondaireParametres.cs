using Lanlavik.Progiciel.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.GI.External.Licence
{
    // Problème de WCF: On ne peut pas utiliser MessageContract et DataContract sur la même classe
    // http://technet.microsoft.com/fr-fr/library/ms730036.aspx
    [MessageContract]
    public class LicenceSecondaireParametres
    {
        /// <summary>
        /// The context travels as a header, following the same rule as the comment above the class.
        /// </summary>
        [MessageHeader]
        public ExternalContextV1 Contexte { get; set; }
    }
}
