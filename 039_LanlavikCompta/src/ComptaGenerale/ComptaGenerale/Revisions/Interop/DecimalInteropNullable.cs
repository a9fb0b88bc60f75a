/*
 * Carries a decimal alongside a separate null flag, since decimal itself cannot be null;
 * CommentaireDataEdiInterop uses it for Montant.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{

    /// <summary>
    /// Valeur keeps whatever is set regardless of EstNull; nothing here links the two.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class DecimalInteropNullable
    {

        /// <summary>
        ///  Get/Set  property EstNull
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public bool EstNull { get; set; }

        /// <summary>
        ///  Get/Set  property Valeur
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public decimal Valeur { get; set; }
    }
}
