/*
 * Groups one account's comments and document strings under its Compte value; InfosCycleEdiInterop
 * holds a list of these for each cycle.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{

    /// <summary>
    /// Commentaires has no Order, so it is serialized first, then Compte (0) and Documents (2);
    /// Order 1 is unused. Absent lists stay null.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class InfosCptEdiInterop
    {

        /// <summary>
        ///  Get/Set  property Compte
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public string Compte { get; set; }

        /// <summary>
        ///  Get/Set  property Documents
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.StringInterop> Documents { get; set; }

        /// <summary>
        ///  Get/Set  property Commentaires
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.CommentaireEdiInterop> Commentaires { get; set; }
    }
}
