/*
 * Wraps one comment as an identifier plus its data block; InfosCptEdiInterop and
 * ProgTrvBrancheEdiInterop each hold lists of these.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    
    /// <summary>
    /// If a message omits Donnees, that property stays null and CommentaireId stays Guid.Empty.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class CommentaireEdiInterop
    {
        /// <summary>
        ///  Get/Set  property CommentaireId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Guid CommentaireId { get; set; }

        /// <summary>
        ///  Get/Set  property Donnees
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.CommentaireDataEdiInterop Donnees { get; set; }
    }
}
