/*
 * Data contract wrapping one nullable MontantFactureHorsTVA decimal.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedMontantFactureHorsTVA
    {
        [DataMember]
        public decimal? MontantFactureHorsTVA { get; set; }
    }
}
