/*
 * Result of an automatic lettrage pass: the updated excluded Ids, the next code and the positions,
 * which mirror InfosContexteLettrageAuto, plus a proposed Lettrage and an optional end status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique
{
    [DataContract]
    public class RetourLettrageAuto
    {
        [DataMember]
        public List<Guid> MvtExclus { get; set; }

        [DataMember]
        public string NouveauCodeLettrage { get; set; }

        [DataMember]
        public List<int> Positions { get; set; }

        [DataMember]
        public Lettrage PropositionLettrage { get; set; }

        /// <summary>
        /// The status is nullable, so a null value can be told apart from every
        /// ArretTraitementLettrage member.
        /// </summary>
        [DataMember]
        public ArretTraitementLettrage? StatutFinTraitement { get; set; }

    }
}
