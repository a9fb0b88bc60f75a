#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Filter that locates a work-programme workbook by file, period, branch, scope and functional
    /// sheet id. BrancheId and PerimetreProgTrvId both use Order 2, so the serializer orders those
    /// two by member name within that position; renaming either can change their order in the
    /// output.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ProgTrvFiltreClasseur
    {
        /// <summary>
        /// Dossier ID
        /// </summary>
        /// <value>The dossier id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Période ID
        /// </summary>
        /// <value>The periode id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Branch ID
        /// </summary>
        /// <value>The branche id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Gets or sets the perimetre prog trv id.
        /// </summary>
        /// <value>The perimetre prog trv id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public Guid PerimetreProgTrvId { get; set; }

        /// <summary>
        /// prog trv.
        /// </summary>
        /// <value>The feuille trv id fonctionnel.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 3)]
        public Guid FeuilleTrvIdFonctionnel { get; set; }
    }
}
