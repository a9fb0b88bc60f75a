/*
 * Interop wrappers serialized with an empty XML namespace and a fixed member order, so element
 * names and their sequence stay stable. The container holds a list of form identifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Interop
{
    [DataContract(Namespace = "")]
    public class IdentifiantFormeCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<IdentifiantFormeInterop> Items { get; set; }
    }


    [DataContract(Namespace = "")]
    public class IdentifiantFormeInterop
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public System.Guid PerimetreId { get; set; }

        /// <summary>
        /// The form type is carried here as a plain int, not as the TypeForme enum used elsewhere.
        /// </summary>
        [DataMember(Order = 2)]
        public int TypeFormeId { get; set; }
    }

}
