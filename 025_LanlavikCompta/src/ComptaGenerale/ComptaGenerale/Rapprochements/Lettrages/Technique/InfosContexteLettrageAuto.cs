/*
 * Carries the context of an automatic lettrage pass: a time limit, the Ids of excluded movements,
 * an optional cap on the number of movements in a proposal, the next lettrage code and a list of
 * integer positions. RetourLettrageAuto sends back the same MvtExclus, NouveauCodeLettrage and
 * Positions fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique
{
    [DataContract]
    public class InfosContexteLettrageAuto
    {
        [DataMember]
        public TimeSpan DureeMaxAvantArretService { get; set; }

        [DataMember]
        public List<Guid> MvtExclus { get; set; }

        [DataMember]
        public int? NbMvtMaxPropositionLettrage { get; set; }

        [DataMember]
        public string NouveauCodeLettrage { get; set; }

        [DataMember]
        public List<int> Positions { get; set; }
    }
}
