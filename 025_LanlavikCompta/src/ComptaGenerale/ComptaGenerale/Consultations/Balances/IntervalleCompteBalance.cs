using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Intervalle de comptes d'une balance.
    /// </summary>
    [DataContract]
    public class IntervalleCompteBalance
    {
        /// <summary> Premier compte de l'intervalle. </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary> Dernier compte de l'intervalle. </summary>
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary> Indique si les comptes sont pris dans l'intervalle (sinon, seulement les bornes). </summary>
        [DataMember]
        public bool EstInclusDansIntervalle { get; set; }
    }
}
