/*
 * Four data contracts for interop: a list of exchange items, the per-dossier exchange settings, a
 * run result and a report. Every class sets Namespace to empty, so its XML elements carry no
 * namespace. Every member has an explicit Order, which fixes the element sequence when serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Interop
{
    [DataContract(Namespace = "")]
    public class ListeEchangeCynebexInterop
    {
        [DataMember(Order = 0)]
        public List<EchangeCynebexInterop> Items { get; set; }
    }

    [DataContract(Namespace = "")]
    public class EchangeCynebexInterop
    {
        /// <summary>
        /// DataContractSerializer reads members in Order sequence and does not bind elements that
        /// arrive out of place. These indexes, from DossierId at 0 to DateTableauActivite at 9,
        /// must therefore match what the other side writes.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid DossierId { get; set; }
        [DataMember(Order = 1)]
        public string CodeDossier { get; set; }
        [DataMember(Order = 2)]
        public Boolean EstDossierEtalon { get; set; }
        [DataMember(Order = 3)]
        public string ListeCodeExercice { get; set; }
        [DataMember(Order = 4)]
        public Boolean EstRapprochementCoche { get; set; }
        [DataMember(Order = 5)]
        public string RepertoireTravail { get; set; }
        [DataMember(Order = 6)]
        public int CodeExerciceCourant { get; set; }
        [DataMember(Order = 7)]
        public bool TraiterParametreDossier { get; set; }
        [DataMember(Order = 8)]
        public DateTime DateRevision { get; set; }
        [DataMember(Order = 9)]
        public DateTime DateTableauActivite { get; set; }
    }

    [DataContract(Namespace = "")]
    public class ParametreRetourCynebexInterop
    {
        [DataMember(Order = 0)]
        public ListeChainesInteropCollectionContainer ListeFichierCrees { get; set; }
        /// <summary>
        /// IdRapport sits at Order 1 in both result classes, right after the string list container.
        /// </summary>
        [DataMember(Order = 1)]
        public string IdRapport { get; set; }
    }

    [DataContract(Namespace = "")]
    public class RapportEchangeCynebexInterop
    {
        [DataMember(Order = 0)]
        public ListeChainesInteropCollectionContainer ListeLigne { get; set; }
        [DataMember(Order = 1)]
        public string IdRapport { get; set; }
        /// <summary>
        /// Two independent booleans rather than one status value, so MajStatutKO and MajStatutOK
        /// are read separately.
        /// </summary>
        [DataMember(Order = 2)]
        public Boolean MajStatutKO { get; set; }
        [DataMember(Order = 3)]
        public Boolean MajStatutOK { get; set; }
    }
}
