/*
 * Data contract for a line's QuantiteFacturee and its UniteQuantite unit, both nullable.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedQuantiteEchangee
    {
        [DataMember]
        public decimal? QuantiteFacturee { get; set; }

        [DataMember]
        public UniteQuantite? UniteQuantiteFacturee { get; set; }
    }
}
