/*
 * Wraps the CorrespondanceTVAInterop list that InterfaceParametrageInterop carries at Order 38,
 * nesting the entries under Items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeCorrespondanceTVAInteropContainer
    {
        [DataMember(Order = 0)]
        public List<CorrespondanceTVAInterop> Items { get; set; }
    }
}
