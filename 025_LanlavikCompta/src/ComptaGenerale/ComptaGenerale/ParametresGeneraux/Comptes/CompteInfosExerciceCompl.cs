/*
 * Per-year account flags: lettering and auto-lettering, the last lettering code, TVA on debit,
 * unlettered detail, pointing, an optional cycle link and reconciliation assistant access.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteInfosExerciceCompl
    {
        [DataMember]
        public Boolean EstLettrable { get; set; }

        [DataMember]
        public Boolean EstLettrableAuto { get; set; }

        /// <summary>
        /// Stored as a plain string that may be null.
        /// </summary>
        [DataMember]
        public String DernierCodeLettrage { get; set; }

        [DataMember]
        public Boolean EstTVADebit { get; set; }

        [DataMember]
        public Boolean EstDetailANNonLettres { get; set; }

        [DataMember]
        public Boolean EstPointable { get; set; }

        /// <summary>
        /// Nullable, so an account may have no cycle link.
        /// </summary>
        [DataMember]
        public Guid? IdFonctionnelCycle { get; set; }

        [DataMember]
        public Boolean AccesAssistantRapprochement { get; set; }
    }
}
