/*
 * Read request for clients. It filters by a list of ids, a list of codes, a single id or a
 * modification date, and pages by a starting id and a per-page limit. Each filter is a list or a
 * nullable value, so an omitted one arrives as null.
 */
using Lanlavik.GI.External.GestionInterne.Tiers;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.Synchronisation
{
    [DataContract]
    public class ClientLectureParamV1
    {
        [DataMember]
        public List<Guid> ListeClientId { get; set; }

        [DataMember]
        public List<string> ListeCode { get; set; }

        [DataMember]
        public ContenuClientV1 NiveauContenu { get; set; }

        [DataMember]
        public DateTime? DateModification { get; set; }

        [DataMember]
        public Guid? IdClientDebut { get; set; }

        [DataMember]
        public int? LimiteClientParPage { get; set; }

        [DataMember]
        public Guid? IdClient { get; set; }
    }
}
