/*
 * Links a site, by code and label, to a server name and to a second server name used for settings
 * updates, serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    [DataContract]
    public class LienSiteServeur
    {
        [DataMember]
        public string CodeSite { get; set; }

        [DataMember]
        public string LibelleSite { get; set; }

        [DataMember]
        public string NomServeur { get; set; }

        [DataMember]
        public string NomServeurMajParametrage { get; set; }
    }
}
