/*
 * Data contract under an empty namespace that identifies one contract by its Id for a report
 * request.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class CritereEditionContratInterop
    {
        [DataMember(Order = 0)]
        public Guid IdContrat { get; set; }
    }
}
