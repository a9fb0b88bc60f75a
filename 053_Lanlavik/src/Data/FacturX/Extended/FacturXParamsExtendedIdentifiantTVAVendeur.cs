/*
 * Data contract holding one optional Identification string as its only member.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantTVAVendeur
    {
        [DataMember]
        public string Identification { get; set; }
    }
}
