/*
 * Request that pairs a company id, held as a string rather than a Guid, with a new code.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    [DataContract(Namespace = "")]
    public class RenumDossierInterop
    {
        [DataMember(Order = 0)]
        public string EntrepriseId { get; set; }

        [DataMember(Order = 1)]
        public string NewCode { get; set; }
    }
}
