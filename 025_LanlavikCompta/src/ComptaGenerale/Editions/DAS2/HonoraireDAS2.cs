using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    /// <summary>
    /// Honoraire déclaré pour un bénéficiaire DAS2 : nature, sous-nature et montant.
    /// </summary>
    [DataContract]
    public class HonoraireDAS2
    {
        /// <summary>
        /// Code de la nature DAS2.
        /// </summary>
        [DataMember]
        public string CodeNatureDAS2 { get; set; }

        /// <summary>
        /// Code de la sous-nature DAS2.
        /// </summary>
        [DataMember]
        public string CodeSousNatureDAS2 { get; set; }

        /// <summary>
        /// Montant déclaré.
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }
    }
}
