/*
 * Describes one cycle by three Guid identifiers and the list of its per-account entries, at the
 * top of a nested contract: cycle, then accounts, then comments and documents.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    
    
    /// <summary>
    /// Members are written in declared order, 0 to 3; a missing list deserializes as null rather
    /// than empty, and missing Guids as Guid.Empty.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class InfosCycleEdiInterop
    {

        /// <summary>
        ///  Get/Set  property CycleId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Guid CycleId { get; set; }

        /// <summary>
        ///  Get/Set  property ExerciceId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public System.Guid ExerciceId { get; set; }

        /// <summary>
        ///  Get/Set  property SituationId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public System.Guid SituationId { get; set; }

        /// <summary>
        ///  Get/Set  property ListeInfoCompte
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.InfosCptEdiInterop> ListeInfoCompte { get; set; }
    }
}
