/*
 * Holds the list of ParamBrancheInfosDoublonInterop groups, each of which carries its own
 * ParamBrancheInterop items.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Items is null, not empty, when the message omits it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class ParamBrancheInteropConteneur
    {
        /// <summary>
        /// La liste des items
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.ParamBrancheInfosDoublonInterop> Items { get; set; }
    }
}
