/*
 * Wraps several InterfaceParametrageInterop configurations under one Items element, so they are
 * sent as a single contract.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeInterfaceParametrageInterop
    {
        [DataMember(Order = 0)]
        public List<InterfaceParametrageInterop> Items { get; set; }
    }
}
