/*
 * Pairs a string list container with a period parameter block as one data contract message whose
 * XML carries no namespace.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{

    /// <summary>
    /// Params has no Order, so the serializer writes it before ListeDico (Order 0), which is the
    /// reverse of the declared order.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class CalculListeDicoInterop
    {

        /// <summary>
        ///  Get/Set  property ListeDico
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.StringInteropCollectionContainer ListeDico { get; set; }

        /// <summary>
        ///  Get/Set  property Params
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.InfoPeriodeClasseurInterop Params { get; set; }
    }
}
