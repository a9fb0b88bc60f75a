/*
 * Data contract wrapping one optional Identification string as a data member.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantTVAAcheteur
    {
        [DataMember]
        public string Identification { get; set; }
    }
}
