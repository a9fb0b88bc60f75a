/*
 * Serializes edition criteria with no XML namespace and a fixed element order: the modifiable
 * flag, then the form type, then all the criteria as a single string.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    [DataContract(Namespace = "")]
    public class CriteresEditionInterop
    {
        [DataMember(Order = 0)]
        public bool SontCriteresModifiables { get; set; }

        [DataMember(Order = 1)]
        public string TypeForme { get; set; }

        [DataMember(Order = 2)]
        public string Criteres { get; set; }
    }
}
