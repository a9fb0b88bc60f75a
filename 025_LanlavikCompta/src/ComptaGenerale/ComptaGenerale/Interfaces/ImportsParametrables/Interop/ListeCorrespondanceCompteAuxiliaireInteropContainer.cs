/*
 * Wraps the CorrespondanceCompteAuxiliaireInterop list that InterfaceParametrageInterop carries at
 * Order 35, nesting the entries under Items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeCorrespondanceCompteAuxiliaireInteropContainer
    {
        [DataMember(Order = 0)]
        public List<CorrespondanceCompteAuxiliaireInterop> Items { get; set; }
    }
}
