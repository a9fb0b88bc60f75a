using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Cumul des mouvements d'un compte pour un mois
    /// </summary>
    [DataContract]
    public class CumulMensuel
    {
        /// <summary> Année. </summary>
        [DataMember]
        public int Annee { get; set; }

        /// <summary> Mois. </summary>
        [DataMember]
        public int Mois { get; set; }

        /// <summary> Cumul des montants au débit. </summary>
        [DataMember]
        public decimal CumulDebit { get; set; }

        /// <summary> Cumul des montants au crédit. </summary>
        [DataMember]
        public decimal CumulCredit { get; set; }
    }
}
