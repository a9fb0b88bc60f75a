/*
 * Carries computed loan figures for an edition, one record per loan identified by IdEmprunt, as
 * single decimals, decimal arrays and dates. EditionInteropSimulationEmprunt holds projected
 * charges and instalments in jagged arrays. Both serialize without a namespace in their Order
 * values, which match declaration order. DataContractSerializer reads elements in that order, so
 * renumbering a member changes what an existing reader takes in.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class EditionInteropEmprunt
    {
        [DataMember(Order = 0)]
        public Guid IdEmprunt { get; set; }

        [DataMember(Order = 1)]
        public decimal CapitalRestantDu { get; set; }

        /// <summary>
        /// This type does not fix any array length, so the producer and the reader must agree on
        /// what each index holds. An unassigned array stays null.
        /// </summary>
        [DataMember(Order = 2)]
        public decimal[] ChargesAPayer { get; set; }

        [DataMember(Order = 3)]
        public decimal[] ChargesComptables { get; set; }

        [DataMember(Order = 4)]
        public decimal[] ChargesConstateesAvance { get; set; }

        [DataMember(Order = 5)]
        public decimal[] ChargesDebut { get; set; }

        [DataMember(Order = 6)]
        public decimal[] ChargesExercice { get; set; }

        /// <summary>
        /// These dates are not nullable, so an unset date goes out as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime DateDerniereEcheanceAvantFinExercice { get; set; }

        [DataMember(Order = 8)]
        public DateTime DateDerniereEcheancePrevue { get; set; }

        [DataMember(Order = 9)]
        public DateTime DatePremiereEcheanceApresFinExercice { get; set; }

        [DataMember(Order = 10)]
        public decimal[] DernierTaux { get; set; }

        /// <summary>
        /// The six Echeances totals come in Moins1An and Plus1An pairs, one pair for each horizon:
        /// NPlus1, 1A5 and ApresNPlus5.
        /// </summary>
        [DataMember(Order = 11)]
        public decimal Echeances1A5PourEmpruntMoins1An { get; set; }

        [DataMember(Order = 12)]
        public decimal Echeances1A5PourEmpruntPlus1An { get; set; }

        [DataMember(Order = 13)]
        public decimal EcheancesApresNPlus5PourEmpruntMoins1An { get; set; }

        [DataMember(Order = 14)]
        public decimal EcheancesApresNPlus5PourEmpruntPlus1An { get; set; }

        [DataMember(Order = 15)]
        public decimal EcheancesNPlus1PourEmpruntMoins1An { get; set; }

        [DataMember(Order = 16)]
        public decimal EcheancesNPlus1PourEmpruntPlus1An { get; set; }

        [DataMember(Order = 17)]
        public decimal[] EcheancesExercice { get; set; }

        [DataMember(Order = 18)]
        public decimal MontantCapitalDebloque { get; set; }

        [DataMember(Order = 19)]
        public decimal[] MontantPourCCACAP { get; set; }

        [DataMember(Order = 20)]
        public decimal[] MontantTotalEcheances { get; set; }

        [DataMember(Order = 21)]
        public decimal[] RemboursementsAnterieurs { get; set; }

        [DataMember(Order = 22)]
        public decimal[] RemboursementsN { get; set; }

        [DataMember(Order = 23)]
        public decimal[] RemboursementsRetard { get; set; }

        [DataMember(Order = 24)]
        public decimal TotalCapitauxSouscritsPeriodeN { get; set; }

        [DataMember(Order = 25)]
        public decimal[] EcheancesAnterieures { get; set; }

        [DataMember(Order = 26)]
        public decimal InteretsCapitalisesN { get; set; }
    }

    [DataContract(Namespace = "")]
    public class EditionInteropSimulationEmprunt
    {
        [DataMember(Order = 0)]
        public Guid IdEmprunt { get; set; }

        /// <summary>
        /// Jagged array: each inner array can have its own length, and neither dimension is fixed
        /// here.
        /// </summary>
        [DataMember(Order = 1)]
        public decimal[][] ChargesNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 2)]
        public decimal[] ChargesApresNPlus10 { get; set; }

        [DataMember(Order = 3)]
        public decimal[][] EcheancesNMoins3ANPlus10 { get; set; }

        [DataMember(Order = 4)]
        public decimal[] EcheancesApresNPlus10 { get; set; }

        [DataMember(Order = 5)]
        public decimal[] ChargesAnterieures { get; set; }
    }
}
