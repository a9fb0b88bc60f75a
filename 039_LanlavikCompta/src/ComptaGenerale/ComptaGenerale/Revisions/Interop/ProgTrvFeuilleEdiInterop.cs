#region using
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : feuille de programme de travail
    /// </summary>
    [DataContract(Namespace = "")]
    public class ProgTrvFeuilleEdiInterop
    {
        /// <summary>
        /// Gets or sets - identifiant de la feuille
        /// </summary>
        /// <value>The feuille id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public Guid FeuilleId { get; set; }

        /// <summary>
        /// Gets or sets - données de la feuille
        /// </summary>
        /// <value>The donnees.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public ProgTrvFeuilleDataEdiInterop Donnees { get; set; }
    }
}
