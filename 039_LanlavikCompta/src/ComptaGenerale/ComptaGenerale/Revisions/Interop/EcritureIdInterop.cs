/*
 * Wraps a single Guid Id in a data contract; an absent Id reads back as Guid.Empty.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class EcritureIdInterop
    {

        /// <summary>
        ///  Get/Set  property Id
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Guid Id { get; set; }
    }
}
