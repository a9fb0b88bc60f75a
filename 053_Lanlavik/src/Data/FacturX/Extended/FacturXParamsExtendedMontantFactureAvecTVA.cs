/*
 * Data contract wrapping one nullable MontantFactureAvecTVA decimal.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedMontantFactureAvecTVA
    {
        [DataMember]
        public decimal? MontantFactureAvecTVA { get; set; }
    }
}
