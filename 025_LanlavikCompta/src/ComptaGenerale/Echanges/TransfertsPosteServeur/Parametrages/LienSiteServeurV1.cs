using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Lien entre un site et son serveur, dans le format des services V1.
    /// </summary>
    [DataContract]
    public class LienSiteServeurV1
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
