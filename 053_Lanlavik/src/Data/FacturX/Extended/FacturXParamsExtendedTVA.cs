/*
 * Data contract pairing a nullable CategoriesTVA code with a nullable TauxTVA rate.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedTVA
    {
        [DataMember]
        public CategoriesTVA? CodeTypeTVA { get; set; }

        [DataMember]
        public decimal? TauxTVA { get; set; }
    }
}
