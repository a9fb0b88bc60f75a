using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Totaux des échéances d'un emprunt sur une période consultée.
    /// </summary>
    [DataContract]
    public class TotalEcheancesConsultationEmprunt
    {
        /// <summary> Capital remboursé. </summary>
        [DataMember]
        public decimal MontantCapital { get; set; }

        /// <summary> Intérêts. </summary>
        [DataMember]
        public decimal MontantInterets { get; set; }

        /// <summary> Intérêts capitalisés. </summary>
        [DataMember]
        public decimal MontantInteretsCapitalises { get; set; }

        /// <summary> Assurances. </summary>
        [DataMember]
        public decimal MontantAssurances { get; set; }

        /// <summary> Autres frais. </summary>
        [DataMember]
        public decimal MontantAutresFrais { get; set; }

        /// <summary> Total. </summary>
        [DataMember]
        public decimal MontantTotal { get; set; }
    }
}
