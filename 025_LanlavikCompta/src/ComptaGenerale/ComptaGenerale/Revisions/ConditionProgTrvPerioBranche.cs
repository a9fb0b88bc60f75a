using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Condition programme travail périodique
    /// </summary>
    [DataContract]
    public class ConditionProgTrvPerioBranche
    {
        #region Propriétés

        /// <summary>
        /// Branche
        /// </summary>
        [DataMember]
        public ProgTrvPerioBranche Branche { get; set; }

        /// <summary>
        /// le branche du dernier enfant
        /// </summary>
        [DataMember]
        public Guid IdFonctionnelDernierEnfant { get; set; }

        /// <summary>
        /// S'il possède un enfant en suspens
        /// </summary>
        [DataMember]
        public bool? PossedeEnfantEnSuspens { get; set; }

        #endregion Propriétés
    }
}
