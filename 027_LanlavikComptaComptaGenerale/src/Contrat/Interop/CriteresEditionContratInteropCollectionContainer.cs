/*
 * Data contract of selection criteria for a contract report. It holds the fiscal year bounds and a
 * simulation flag, a group of Typ flags, and a realisation date range. It also holds account and
 * number ranges, an integer EtatContrat, a group of bPer flags and an optional list of contract
 * Ids. Members are serialized in Order 0 to 21 under an empty namespace, so changing an Order
 * value changes the element order expected on both sides.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class CriteresEditionContratInteropCollectionContainer
    {
        [DataMember(Order = 0)]
        public DateTime DateDebutExercice { get; set; }

        [DataMember(Order = 1)]
        public DateTime DateFinExercice { get; set; }

        [DataMember(Order = 2)]
        public bool Simulation { get; set; }

        [DataMember(Order = 3)]
        public bool TypImInCorp { get; set; }

        [DataMember(Order = 4)]
        public bool TypAutrImCorp { get; set; }

        [DataMember(Order = 5)]
        public bool TypConstr { get; set; }

        [DataMember(Order = 6)]
        public bool TypTerrain { get; set; }

        [DataMember(Order = 7)]
        public bool TypVehPart { get; set; }

        [DataMember(Order = 8)]
        public bool TypVeh { get; set; }

        [DataMember(Order = 9)]
        public bool TypInstMat { get; set; }

        [DataMember(Order = 10)]
        public DateTime DateDebutRealisation { get; set; }

        [DataMember(Order = 11)]
        public DateTime DateFinRealisation { get; set; }

        [DataMember(Order = 12)]
        public string CompteDebut { get; set; }

        [DataMember(Order = 13)]
        public string CompteFin { get; set; }

        [DataMember(Order = 14)]
        public string NumeroDebut { get; set; }

        [DataMember(Order = 15)]
        public string NumeroFin { get; set; }

        /// <summary>
        /// EtatContrat is sent as a raw integer; this class gives its values no meaning.
        /// </summary>
        [DataMember(Order = 16)]
        public int EtatContrat { get; set; }

        [DataMember(Order = 17)]
        public bool bPerAnn { get; set; }

        [DataMember(Order = 18)]
        public bool bPerSem { get; set; }

        [DataMember(Order = 19)]
        public bool bPerTri { get; set; }

        [DataMember(Order = 20)]
        public bool bPerMen { get; set; }

        /// <summary>
        /// Each selected contract Id is wrapped in a CritereEditionContratInterop; the list is null
        /// unless the sender assigns it.
        /// </summary>
        [DataMember(Order = 21)]
        public List<CritereEditionContratInterop> ListeIdContrat { get; set; }
    }
}
