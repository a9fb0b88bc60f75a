/*
 * Read request for collaborators. It holds a content level, a masked flag that reads false when
 * omitted, and an optional modification date. Paging uses the nullable IdCollaborateurtDebut and
 * LimiteCollaborateurParPage.
 */
using Lanlavik.GI.External.GestionInterne.Tiers;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.Synchronisation
{
    public class CollaborateurLectureParamV1
    {
        [DataMember]
        public ContenuCollaborateurV1 NiveauContenu { get; set; }

        [DataMember]
        public bool EstCollaborateurMasque { get; set; }

        [DataMember]
        public DateTime? DateModification { get; set; }

        [DataMember]
        public Guid? IdCollaborateurtDebut { get; set; }

        [DataMember]
        public int? LimiteCollaborateurParPage { get; set; }
    }
}
