using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Intervalle de comptes d'une consultation
    /// </summary>
    [DataContract]
    public class IntervalleCompteDetailV1
    {
        /// <summary>
        /// Premier compte de l'intervalle
        /// </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Dernier compte de l'intervalle
        /// </summary>
        [DataMember]
        public string CompteFin { get; set; }
    }
}
