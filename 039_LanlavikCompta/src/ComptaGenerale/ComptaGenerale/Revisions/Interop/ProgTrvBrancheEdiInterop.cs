/*
 * Describes one branch by its Guid, its data block, and the comments and document strings attached
 * to it; the data block in turn nests a ProgTrvFeuilleEdiInterop.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    

    /// <summary>
    /// Wire order follows Order rather than declaration order: BrancheId, Donnees, Commentaires,
    /// then Documents. Omitted members stay null, and an omitted BrancheId stays Guid.Empty.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class ProgTrvBrancheEdiInterop
    {

        /// <summary>
        ///  Get/Set  property BrancheId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Guid BrancheId { get; set; }

        /// <summary>
        ///  Get/Set  property Documents
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.StringInterop> Documents { get; set; }

        /// <summary>
        ///  Get/Set  property Donnees
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.ProgTrvBrancheDataEdiInterop Donnees { get; set; }

        /// <summary>
        ///  Get/Set  property Commentaires
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.CommentaireEdiInterop> Commentaires { get; set; }
    }
}
