/*
 * Gathers the inputs for one request as a data contract: an int BalanaOuCEA, a ClasseEcriture
 * string, a date range, an ExtraComptable flag, two optional situation ids and TypCal. Order 1 to
 * 8 fixes the element sequence.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ParametresDemandeBalanceAnalytiqueInterop
    {
        [DataMember(Order = 1)]
        public int BalanaOuCEA { get; set; }

        [DataMember(Order = 2)]
        public string ClasseEcriture { get; set; }

        [DataMember(Order = 3)]
        public DateTime DtDeb { get; set; }

        [DataMember(Order = 4)]
        public DateTime DtFin { get; set; }

        [DataMember(Order = 5)]
        public bool ExtraComptable { get; set; }

        /// <summary>
        /// Both situation ids are nullable, so either can be left out, unlike DtDeb and DtFin,
        /// which always carry a value.
        /// </summary>
        [DataMember(Order = 6)]
        public Guid? IdSituation { get; set; }

        [DataMember(Order = 7)]
        public Guid? IdSituationHarmo { get; set; }

        [DataMember(Order = 8)]
        public int TypCal { get; set; }
    }
}
