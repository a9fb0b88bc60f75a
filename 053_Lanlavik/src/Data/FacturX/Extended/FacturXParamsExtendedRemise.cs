/*
 * Data contract for one allowance: nullable MontantRemise, optional MotifsRemise code and
 * free-text MotifRemise.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedRemise
    {
        [DataMember]
        public decimal? MontantRemise { get; set; }

        [DataMember]
        public MotifsRemise? CodeMotifRemise { get; set; }

        [DataMember]
        public string MotifRemise { get; set; }
    }
}
