/*
 * Filter options for a collaborative data sync, marked for data-contract serialization. Because no
 * Order is set, DataContractSerializer writes the members alphabetically under their property
 * names.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    [DataContract]
    public class FiltreSynchroDonneesComptaUI
    {
        [DataMember]
        public ModeEchangeSynchro ModeSynchro { get; set; }

        [DataMember]
        public Boolean EstDeclarationTVAActif { get; set; }

        [DataMember]
        public Boolean EstRgltFournisseurTiersActif { get; set; }

        [DataMember]
        public Boolean EstTabActiviteActif { get; set; }

        [DataMember]
        public DateTime DateDerniereSynchro { get; set; }
    }
}
