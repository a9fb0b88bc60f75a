/*
 * Describes a dossier offered for harmonisation: its code, optional domain and dossier ids,
 * optional processing date, and whether it is selected; unset nullable fields travel as null.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class DossierCandidatHarmo
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public int? DomaineId { get; set; }

        [DataMember]
        public Guid? DossierId { get; set; }

        [DataMember]
        public DateTime? DateTraitement { get; set; }

        [DataMember]
        public bool EstSelectionne { get; set; }
    }
}
