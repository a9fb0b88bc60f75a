using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Déclaration des revenus professionnels MSA
    /// </summary>
    [DataContract]
    public class BellatroDRPMSAV2 : BellatroDeclarationBaseV2
    {
        /// <summary>
        /// Revenu professionnel BA agricole
        /// </summary>
        [DataMember]
        public decimal? RevenuProBAAgri { get; set; }

        /// <summary>
        /// Revenu professionnel BIC agricole
        /// </summary>
        [DataMember]
        public decimal? RevenuProBICAgri { get; set; }

        /// <summary>
        /// Revenu professionnel BIC non agricole
        /// </summary>
        [DataMember]
        public decimal? RevenuProBICNonAgri { get; set; }

        /// <summary>
        /// Revenu professionnel BNC agricole
        /// </summary>
        [DataMember]
        public decimal? RevenuProBNCAgri { get; set; }

        /// <summary>
        /// Revenu professionnel BNC non agricole
        /// </summary>
        [DataMember]
        public decimal? RevenuProBNCNonAgri { get; set; }
    }
}
