using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Montants de TVA d'un mouvement.
    /// </summary>
    [DataContract]
    public class MvtInfosTVAMontant : IMvtInfosTVAMontant
    {
        /// <summary> Montant de TVA au débit. </summary>
        [DataMember]
        public decimal? MontantTVADebit { get; set; }

        /// <summary> Montant de TVA au crédit. </summary>
        [DataMember]
        public decimal? MontantTVACredit { get; set; }
    }
}
