/*
 * Wraps the CorrespondanceActiviteInterop list that InterfaceParametrageInterop carries at Order
 * 34. Items is null when it is missing from the XML.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class ListeCorrespondanceActiviteInteropContainer
    {
        [DataMember(Order = 0)]
        public List<CorrespondanceActiviteInterop> Items { get; set; }
    }
}
