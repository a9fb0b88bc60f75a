/*
 * Data contract pairing a nullable amount with a nullable IdentifiantDevise; the currency property
 * is named DeviseComptabilidationTVA and must keep that spelling wherever it is referenced.
 */
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedMontantFactureAvecTVADeviseComptabilisation
    {
        [DataMember]
        public decimal? MontantFactureAvecTVADeviseComptabilisation { get; set; }

        [DataMember]
        public IdentifiantDevise? DeviseComptabilidationTVA { get; set; }
    }
}
