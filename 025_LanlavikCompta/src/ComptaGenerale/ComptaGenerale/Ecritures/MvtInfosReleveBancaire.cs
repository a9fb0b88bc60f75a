using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Montants d'un mouvement saisis depuis un relevé bancaire et éléments reconnus.
    /// </summary>
    [DataContract]
    public class MvtInfosReleveBancaire : IMvtInfosReleveBancaire
    {
        /// <summary> Montant hors taxe. </summary>
        [DataMember]
        public decimal? MontantHT { get; set; }

        /// <summary> Montant de TVA. </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }

        /// <summary> Eléments du mouvement alimentés par la reconnaissance. </summary>
        [DataMember]
        public MvtInfosReconnaissanceReleveBancaire ElementsReconnus { get; set; }
    }
}
