#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Identifiants dossier, période pour les tables Revision/ProgTrv/...
    /// </summary>
    [DataContract(Namespace = "")]
    public class ProgTrvIdentifiantEdiInterop
    {
        /// <summary>
        /// Gets or sets - Identifiant du dossier
        /// </summary>
        /// <value>The dossier id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Gets or sets - Identifiant de la période
        /// </summary>
        /// <value>The periode id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public Guid PeriodeId { get; set; }
    }
}
