/*
 * Data contract grouping two lists for ConsultationEmprunt, nearest-radical account entries and
 * CompteEmprunt entries; both stay null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
    [DataContract]
    public class ConteneurCaracteristiqueCompteEmprunt
    {
        [DataMember]
        public List<CompteRadicalPlusProcheConsultationEmprunt> ListeCompteRadicalPlusProcheConsultationEmprunt { get; set; }

        [DataMember]
        public List<CompteEmprunt> ListeCompteEmprunt { get; set; }
    }
}
