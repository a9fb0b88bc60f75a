/*
 * Document-level allowance data contract. It holds nullable Pourcentage, Assiette and Montant
 * decimals, a reason as code and text, and the CategoriesTVA category and TauxTVA rate it applies
 * to.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedRemisesDocument
    {
        /// <summary>
        /// Pourcentage, Assiette and Montant are stored independently; nothing here derives one
        /// from the others.
        /// </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }

        [DataMember]
        public decimal? Assiette { get; set; }

        [DataMember]
        public decimal? Montant { get; set; }

        [DataMember]
        public MotifsRemise? CodeMotifRemise { get; set; }

        [DataMember]
        public string MotifRemise { get; set; }

        [DataMember]
        public CategoriesTVA? CodeTypeTVACategorie { get; set; }

        [DataMember]
        public decimal? TauxTVA { get; set; }
    }
}
