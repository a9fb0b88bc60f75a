using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Intervalle de comptes
    /// </summary>
    [DataContract]
    public class IntervalleDeCompte
    {
        /// <summary>
        /// Le compte de début de l'intervalle
        /// </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Le compte de fin de l'intervalle
        /// </summary>
        [DataMember]
        public string CompteFin { get; set; }
    }
}
