using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Interop
{
    /// <summary>
    /// Classe contenant des informations sur un tiers à éditer. 
    /// Ici, notre entité à éditer est un client, mais elle peut contenir au final les données de fournisseurs ou de salariés.
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfoTiersEditionInteropCollectionContainer
    {
        /// <summary>
        /// Order 0 and the empty namespace fix the serialized form, so a renamed namespace or
        /// reordered member changes what the other side reads.
        /// </summary>
        [DataMember(Order = 0)]
        public List<InfoTiersEdition> Items { get; set; }
    }
}
