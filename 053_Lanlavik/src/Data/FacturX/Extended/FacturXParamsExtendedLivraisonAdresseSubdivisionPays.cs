/*
 * Data contract wrapping one SubdivisionPays string for a delivery address.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedLivraisonAdresseSubdivisionPays
    {
        [DataMember]
        public string SubdivisionPays { get; set; }
    }
}
