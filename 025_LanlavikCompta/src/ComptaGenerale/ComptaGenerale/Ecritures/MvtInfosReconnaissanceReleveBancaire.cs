using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Eléments d'un mouvement alimentés par la reconnaissance automatique d'un relevé bancaire.
    /// </summary>
    [DataContract]
    public class MvtInfosReconnaissanceReleveBancaire : IMvtInfosReconnaissanceReleveBancaire
    {
        /// <summary> Le compte est alimenté. </summary>
        [DataMember]
        public bool EstCompteAlimente { get; set; }

        /// <summary> Le libellé est alimenté. </summary>
        [DataMember]
        public bool EstLibelleAlimente { get; set; }

        /// <summary> Le numéro est alimenté. </summary>
        [DataMember]
        public bool EstNumeroAlimente { get; set; }

        /// <summary> Le code TVA est alimenté. </summary>
        [DataMember]
        public bool EstTvaAlimentee { get; set; }

        /// <summary> Le taux de TVA est alimenté. </summary>
        [DataMember]
        public bool EstTauxTvaAlimente { get; set; }

        /// <summary> Le montant de TVA est alimenté. </summary>
        [DataMember]
        public bool EstMontantTvaAlimente { get; set; }

        /// <summary> La quantité 1 est alimentée. </summary>
        [DataMember]
        public bool EstQuantite1Alimentee { get; set; }

        /// <summary> La quantité 2 est alimentée. </summary>
        [DataMember]
        public bool EstQuantite2Alimentee { get; set; }
    }
}
