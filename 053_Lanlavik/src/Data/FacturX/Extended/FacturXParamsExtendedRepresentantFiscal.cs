/*
 * Data contract for a party with a Nom, an address contract and a list of VAT identification
 * wrappers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedRepresentantFiscal
    {
        [DataMember]
        public string Nom { get; set; }

        [DataMember]
        public FacturXParamsExtendedRepresentantFiscalAdresse Adresse { get; set; }

        [DataMember]
        public IList<FacturXParamsExtendedIdentifiantTVARepresentantFiscal> IdentificationsTVA { get; set; }
    }
}
