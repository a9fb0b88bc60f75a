/*
 * Wraps the CorrespondanceJournalInterop list that InterfaceParametrageInterop carries at Order
 * 37, nesting the entries under Items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeCorrespondanceJournalInteropContainer
    {
        [DataMember(Order = 0)]
        public List<CorrespondanceJournalInterop> Items { get; set; }
    }
}
