using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop
{
    /// <summary>
    /// Une liste d'intervalles de comptes à exclure
    /// </summary>
    [DataContract(Namespace = "")]
    public class ListeIntervallesComptesExclus
    {
        /// <summary>
        /// Liste d'Intervalles de comptes à exclure
        /// </summary>
        [DataMember(Order = 0)]
        public List<int> Items { get; set; }
    }
}
