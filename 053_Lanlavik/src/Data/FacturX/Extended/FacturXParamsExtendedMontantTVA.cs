/*
 * Data contract pairing a nullable MontantTVA decimal with a nullable IdentifiantDevise in
 * DeviseTVA.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedMontantTVA
    {
        [DataMember]
        public decimal? MontantTVA { get; set; }

        [DataMember]
        public IdentifiantDevise? DeviseTVA { get; set; }
    }
}
