/*
 * Filter for importing a dossier's accounts: domain, dossier and exercise ids, an account range
 * from CptDebut to CptFin held as strings, and three flags that choose whether general, auxiliary
 * and centralising accounts are included.
 */
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class FiltreCompteImportDossier
    {
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid ExerciceId { get; set; }

        [DataMember]
        public string CptDebut { get; set; }

        [DataMember]
        public string CptFin { get; set; }

        [DataMember]
        public bool AvecCptGeneraux { get; set; }

        [DataMember]
        public bool AvecCptAuxilliaires { get; set; }

        [DataMember]
        public bool AvecCptCentralisateurs { get; set; }
    }
}
