/*
 * Serialised as a DataContract, it holds a VAT journal detail view: the MouvementDetailJournalTVA
 * lines and the RecapConsultationDetailJournalTVAUI recap rows, and both lists stay null until
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class ConsultationDetailJournalTVAUI
    {
        [DataMember]
        public List<MouvementDetailJournalTVA> ListeMouvementDetailJournalTVA { get; set; }

        [DataMember]
        public List<RecapConsultationDetailJournalTVAUI> ListeRecap { get; set; }

    }
}
