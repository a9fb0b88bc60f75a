/*
 * Serializable figures for one contract over an exercice, in the empty XML namespace: key
 * instalment dates, instalment counts for N and N+1, then decimal amounts laid out as repeating
 * sets over Loyer, Ass, Prest and usually Tva, plus a nested EditionContratSimulationInterop.
 * Every member has an explicit DataMember Order, 0 to 65 here and 0 to 9 in the nested class,
 * which fixes the XML element sequence, so a new member takes the next free number.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;
using Lanlavik.Data;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class EditionContratInterop
    {
        /// <summary>
        /// No DataMember sets a Name, so each XML element is named exactly after its property,
        /// casing included, and renaming a property changes the serialized form.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid IdContrat { set; get; }

        /// <summary>
        /// The four instalment dates are non-nullable, so an unset one is sent as DateTime.MinValue
        /// instead of being left out.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DtDerniereEch { set; get; }

        [DataMember(Order = 2)]
        public DateTime DtPremiereEch { set; get; }

        [DataMember(Order =  3)]
        public DateTime DtPremiereEchSuivantFinExoN { set; get; }

        [DataMember(Order = 4)]
        public DateTime DtPremiereEchPrevuePosterieureDtFinExo { set; get; }

        /// <summary>
        /// Instalment counts for exercice N and for the next one, N+1 by the name.
        /// </summary>
        [DataMember(Order = 5)]
        public int NbEchExoN { set; get; }

        [DataMember(Order = 6)]
        public int NbEchExoNPlus1 { set; get; }

        /// <summary>
        /// Orders 7 to 10 give the exercice N amounts as Loyer, Ass, Prest, Tva; orders 11 to 14
        /// (Comptabilisees), 15 to 18 (Ant) and 19 to 22 (Total) repeat that four-way sequence.
        /// </summary>
        [DataMember(Order = 7)]
        public decimal MtLoyerExoN { get; set; }

        [DataMember(Order = 8)]
        public decimal MtAssExoN { get; set; }

        [DataMember(Order = 9)]
        public decimal MtPrestExoN { get; set; }

        [DataMember(Order = 10)]
        public decimal MtTvaExoN { get; set; }

        [DataMember(Order = 11)]
        public decimal MtEchLoyerComptabiliseesN { get; set; }

        [DataMember(Order = 12)]
        public decimal MtEchAssComptabiliseesN { get; set; }

        [DataMember(Order = 13)]
        public decimal MtEchPrestComptabiliseesN { get; set; }

        [DataMember(Order = 14)]
        public decimal MtEchTvaComptabiliseesN { get; set; }

        [DataMember(Order = 15)]
        public decimal MtEchAntLoyer { get; set; }

        [DataMember(Order = 16)]
        public decimal MtEchAntAss { get; set; }

        [DataMember(Order = 17)]
        public decimal MtEchAntprest { get; set; }

        [DataMember(Order = 18)]
        public decimal MtEchAntTva { get; set; }

        [DataMember(Order = 19)]
        public decimal MtTotalLoyer { get; set; }

        [DataMember(Order = 20)]
        public decimal MtTotalAss { get; set; }

        [DataMember(Order = 21)]
        public decimal MtTotalPrest { get; set; }

        [DataMember(Order = 22)]
        public decimal MtTotalTVA { get; set; }

        /// <summary>
        /// Orders 23 to 37 give five figures per kind, in the order CCA, CAP, Tva on CAP,
        /// ChgeNette, ChgeCompta, for Loyer (23 to 27), Ass (28 to 32) and Prest (33 to 37).
        /// </summary>
        [DataMember(Order = 23)]
        public decimal MtCCALoyer { get; set; }

        [DataMember(Order = 24)]
        public decimal MtCAPLoyer { get; set; }

        [DataMember(Order = 25)]
        public decimal MtTvaCAPLoyer { get; set; }

        [DataMember(Order = 26)]
        public decimal MtChgeNetteLoyer { get; set; }

        [DataMember(Order = 27)]
        public decimal MtChgeComptaLoyer { get; set; }

        [DataMember(Order = 28)]
        public decimal MtCCAAss { get; set; }

        [DataMember(Order = 29)]
        public decimal MtCAPAss { get; set; }

        [DataMember(Order = 30)]
        public decimal MtCAPTvaAss { get; set; }

        [DataMember(Order = 31)]
        public decimal MtChgeNetteAss { get; set; }

        [DataMember(Order = 32)]
        public decimal MtChgeComptaAss { get; set; }

        [DataMember(Order = 33)]
        public decimal MtCCAPrest { get; set; }

        [DataMember(Order = 34)]
        public decimal MtCAPPrest { get; set; }

        [DataMember(Order = 35)]
        public decimal MtTVACAPPrest { get; set; }

        [DataMember(Order = 36)]
        public decimal MtChgeNettePrest { get; set; }

        [DataMember(Order = 37)]
        public decimal MtChgeComptaPrest { get; set; }

        /// <summary>
        /// Orders 38 to 52 split redevances into Moins1An, 1A5ans and Plus5Ans horizons of five
        /// members each: Loyer, its Tva, Ass, Prest, its Tva; Ass has no Tva member in any horizon.
        /// </summary>
        [DataMember(Order = 38)]
        public decimal MtRedevanceLoyerMoins1An { get; set; }

        [DataMember(Order = 39)]
        public decimal MtTvaRedevanceLoyerMoins1An { get; set; }

        [DataMember(Order = 40)]
        public decimal MtRedevanceAssMoins1An { get; set; }

        [DataMember(Order = 41)]
        public decimal MtRedevancePrestMoins1An { get; set; }

        [DataMember(Order = 42)]
        public decimal MtTvaRedevancePrestMoins1An { get; set; }

        [DataMember(Order = 43)]
        public decimal MtRedevanceLoyer1A5ans { get; set; }

        [DataMember(Order = 44)]
        public decimal MtTvaRedevanceLoyer1A5Ans { get; set; }

        [DataMember(Order = 45)]
        public decimal MtRedevanceAss1A5Ans { get; set; }

        [DataMember(Order = 46)]
        public decimal MtRedevancePrest1A5Ans { get; set; }

        [DataMember(Order = 47)]
        public decimal MtTvaRedevancePrest1A5Ans { get; set; }

        [DataMember(Order = 48)]
        public decimal MtRedevanceLoyerPlus5Ans { get; set; }

        [DataMember(Order = 49)]
        public decimal MtTvaRedevanceLoyerPlus5Ans { get; set; }

        [DataMember(Order = 50)]
        public decimal MtRedevanceAssPlus5Ans { get; set; }

        [DataMember(Order = 51)]
        public decimal MtRedevancePrestPlus5Ans { get; set; }

        [DataMember(Order = 52)]
        public decimal MtTvaRedevancePrestPlus5Ans { get; set; }

        /// <summary>
        /// Orders 53 to 57 follow the same five-member pattern for ResteAP: Loyer, its TVA, Ass,
        /// Prest, its TVA.
        /// </summary>
        [DataMember(Order = 53)]
        public decimal MtResteAPLoyerHT { get; set; }

        [DataMember(Order = 54)]
        public decimal MtTVAResteAPLoyerHT { get; set; }

        [DataMember(Order = 55)]
        public decimal MtResteAPAssHT { get; set; }

        [DataMember(Order = 56)]
        public decimal MtResteAPPrestHT { get; set; }

        [DataMember(Order = 57)]
        public decimal MtTVAResteAPPrestHT { get; set; }

        /// <summary>
        /// Orders 58 to 63 give CCA then CAP at DebutExo for Loyer, Ass and Prest in turn.
        /// </summary>
        [DataMember(Order = 58)]
        public decimal MtCCADebutExoLoyer { get; set; }

        [DataMember(Order = 59)]
        public decimal MtCAPDebutExoLoyer { get; set; }

        [DataMember(Order = 60)]
        public decimal MtCCADebutExoAss { get; set; }

        [DataMember(Order = 61)]
        public decimal MtCAPDebutExoAss { get; set; }

        [DataMember(Order = 62)]
        public decimal MtCCADebutExoPrest { get; set; }

        [DataMember(Order = 63)]
        public decimal MtCAPDebutExoPrest { get; set; }

        /// <summary>
        /// Reference type, so it is null when the producer does not fill it or the element is
        /// absent from the XML.
        /// </summary>
        [DataMember(Order = 64)]
        public EditionContratSimulationInterop InfoSimulation { get; set; }

        /// <summary>
        /// Placed after InfoSimulation at Order 65, so this date is written last rather than beside
        /// the dates at Orders 1 to 4.
        /// </summary>
        [DataMember(Order = 65)]
        public DateTime DtFinDernierePeriode { get; set; }

    }

    /// <summary>
    /// Simulation part of the edition: seven decimal arrays for Ech and Chge series, then three
    /// single ChgeNette Ant amounts; this class fixes no array length.
    /// </summary>
    [DataContract(Namespace = "")]
    public class EditionContratSimulationInterop
    {
        /// <summary>
        /// Arrays run Ech Loyer, Ass, Prest, then Chge Loyer, Ass, Prest, with Ech TVA last at
        /// Order 6 rather than beside the other Ech arrays.
        /// </summary>
        [DataMember(Order = 0)]
        public decimal[] MtEchLoyerNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 1)]
        public decimal[] MtEchAssNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 2)]
        public decimal[] MtEchPrestNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 3)]
        public decimal[] MtChgeLoyerNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 4)]
        public decimal[] MtChgeAssNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 5)]
        public decimal[] MtChgePrestNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 6)]
        public decimal[] MtEchTVANMoins3ANPlus10 { get; set; }

        /// <summary>
        /// Single totals, not arrays, for ChgeNette Ant of Loyer, Ass and Prest at Orders 7 to 9.
        /// </summary>
        [DataMember(Order = 7)]
        public decimal MtChgeNetteAntLoyer { get; set; }

        [DataMember(Order = 8)]
        public decimal MtChgeNetteAntAss { get; set; }

        [DataMember(Order = 9)]
        public decimal MtChgeNetteAntPrest { get; set; }

    }
}
