/*
 * Carries the two GED location paths of the SOAP reply, with member order fixing their sequence.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged
{
    [DataContract(Namespace = "")]
    public class ParamDocumentGedInterop
    {
        [DataMember(Order = 0)]
        public String CheminEmplacementComptaGenerale { get; set; }

        [DataMember(Order = 1)]
        public String CheminEmplacementRevision { get; set; }
    }
}
