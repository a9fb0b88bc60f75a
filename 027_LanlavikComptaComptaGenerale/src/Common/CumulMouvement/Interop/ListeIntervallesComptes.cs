using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop
{
    /// <summary>
    /// Une liste d'Intervalles de comptes de type IntervalleComptes
    /// </summary>
    [DataContract(Namespace = "")]
    public class ListeIntervallesComptes
    {
        /// <summary>
        /// Liste d'Intervalles de comptes
        /// </summary>
        [DataMember]
        public List<IntervalleComptes> Items { get; set; }
    }
}
