/*
 * Serializable row, in the empty XML namespace, describing one contract by account number,
 * contract number and label, with realisation date, original amount and duration, rachat and
 * résiliation data, amortisation start, duration and account, and Periodicite and TypeBien sent as
 * text.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Class de l'état des immobilisations relatif aux contrats
    /// </summary>
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropDEIContrat
    {
        [DataMember(Order = 0)]
        public string NumeroCompte { set; get; }

        [DataMember(Order = 1)]
        public string NumeroContrat { set; get; }

        [DataMember(Order = 2)]
        public string Libelle { set; get; }

        /// <summary>
        /// Dates are non-nullable, so an absent rachat or résiliation date arrives as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime DateRealisation { set; get; }

        [DataMember(Order = 4)]
        public decimal MontantOrigine { set; get; }

        /// <summary>
        /// Durations are decimals, so fractional values can be carried.
        /// </summary>
        [DataMember(Order = 5)]
        public decimal DureeContrat { set; get; }

        [DataMember(Order = 6)]
        public DateTime DateRachat { set; get; }

        [DataMember(Order = 7)]
        public decimal MontantRachat { set; get; }

        [DataMember(Order = 8)]
        public DateTime DateResiliation { set; get; }        

        [DataMember(Order= 9)]
        public DateTime AmortDateDebut { get; set; }

        [DataMember(Order = 10)]
        public decimal AmortDuree { get; set; }

        [DataMember(Order = 11)]
        public string AmortCompte { get; set; }

        [DataMember(Order = 12)]
        public string Periodicite { get; set; }

        [DataMember(Order = 13)]
        public string TypeBien { get; set; }
    }
}
