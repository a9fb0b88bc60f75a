using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    /// <summary>
    /// Data contract wrapping one nullable RabaisPrix decimal.
    /// </summary>
    [DataContract]
    public class FacturXParamsExtendedRabaisPrix
    {
        [DataMember]
        public decimal? RabaisPrix { get; set; }
    }
}
