/*
 * Price data contract with nullable PrixBrut and PrixNet, a nullable QuantiteBasePrix paired with
 * a UniteQuantite enum, and a list of price reductions.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedInformationsPrix
    {
        [DataMember]
        public decimal? PrixBrut { get; set; }

        [DataMember]
        public decimal? QuantiteBasePrix { get; set; }

        [DataMember]
        public UniteQuantite? UniteQuantiteBase { get; set; }

        [DataMember]
        public decimal? PrixNet { get; set; }

        /// <summary>
        /// Each element wraps one nullable RabaisPrix decimal; the list itself may also be null.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedRabaisPrix> RabaisPrix { get; set; }
    }
}
