/*
 * A code paired with an on/off flag, serialized as elements that carry no XML namespace.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    [DataContract(Namespace = "")]
    public class EtatActivationFonctionnaliteInterop
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public bool Active { get; set; }
    }
}
