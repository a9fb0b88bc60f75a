/*
 * Data contract wrapping a single optional Identification string for serialization.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedIdentifiantTVARepresentantFiscal
    {
        [DataMember]
        public string Identification { get; set; }
    }
}
