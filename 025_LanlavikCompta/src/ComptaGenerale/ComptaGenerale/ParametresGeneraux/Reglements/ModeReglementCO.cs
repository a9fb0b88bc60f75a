/*
 * Payment mode record: key id, optional dossier and account ids that may each be null, a required
 * perimeter id, code, label, active flag and payment type, all serialized as data members.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
    [DataContract]
    public class ModeReglementCO
    {
        [DataMember, Key]
        public Guid Id { get; set; }
        [DataMember]
        public Guid? DossierId { get; set; }
        [DataMember]
        public Guid? CompteId { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public String Code { get; set; }
        [DataMember]
        public String Libelle { get; set; }
        [DataMember]
        public Boolean EstActif { get; set; }
        [DataMember]
        public TypeReglement TypeReglement { get; set; }
    }
}
