/*
 * Address data contract with the same layout as the delivery address: CodePostal, three address
 * lines, Localite, nullable IdentifiantPays and a subdivision list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Data.FacturX.Extended.Enums;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedRepresentantFiscalAdresse
    {
        [DataMember]
        public string CodePostal { get; set; }

        [DataMember]
        public string Adresse1 { get; set; }

        [DataMember]
        public string Adresse2 { get; set; }

        [DataMember]
        public string Adresse3 { get; set; }

        [DataMember]
        public string Localite { get; set; }

        [DataMember]
        public IdentifiantPays? CodePays { get; set; }

        /// <summary>
        /// Each entry wraps one SubdivisionPays string; the list may be null.
        /// </summary>
        [DataMember]
        public IList<FacturXParamsExtendedRepresentantFiscalAdresseSubdivisionPays> SubdivisionPays { get; set; }
    }
}
