#region using
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : question
    /// </summary>
    [DataContract(Namespace = "")]
    public class ProgTrvQuestionEdiInterop
    {
        /// <summary>
        /// Gets or sets - identifiant de question
        /// </summary>
        /// <value>The question id.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public Guid QuestionId { get; set; }

        /// <summary>
        /// Gets or sets - Liste de feuilles de la question
        /// </summary>
        /// <value>The feuilles.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public List<ProgTrvFeuilleEdiInterop> Feuilles { get; set; }

        /// <summary>
        /// Gets or sets - Données de la question
        /// </summary>
        /// <value>The donnees.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 2)]
        public ProgTrvQuestionDataEdiInterop Donnees { get; set; }
    }
}
