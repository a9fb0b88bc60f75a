/*
 * Wraps a list of InterfaceDossierInterop. Its single member has no Order value, which does not
 * matter because it is the only one.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeInterfaceDossierInterop
    {
        [DataMember]
        public List<InterfaceDossierInterop> Items { get; set; }
    }
}
