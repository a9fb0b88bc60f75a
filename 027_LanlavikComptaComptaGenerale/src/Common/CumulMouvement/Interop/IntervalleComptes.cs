using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop
{
    /// <summary>
    /// Un intervalle de comptes défini par : compte debut - compte fin
    /// </summary>
    [DataContract(Namespace = "")]
    public class IntervalleComptes
    {
        /// <summary>
        /// Compte de début
        /// </summary>
        [DataMember(Order = 0)]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Compte de fin
        /// </summary>
        [DataMember(Order = 1)]
        public string CompteFin { get; set; }
    }
}
