/*
 * Wraps the CorrespondanceCompteInterop list that InterfaceParametrageInterop carries at Order 36,
 * nesting the entries under Items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeCorrespondanceCompteInteropContainer
    {
        [DataMember(Order = 0)]
        public List<CorrespondanceCompteInterop> Items { get; set; }
    }
}
