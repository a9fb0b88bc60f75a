/*
 * Defines the serialized result of an account balance calculation. CalculBalanceCompteInterop is
 * one account's row of debit and credit totals, opening-balance totals, two quantity totals and
 * movement counts, and CalculBalanceCompteInteropContainer wraps the rows together with a flow
 * file name.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Interop
{
    [DataContract(Namespace = "")]
    public class CalculBalanceCompteInterop
    {
        /// <summary>
        /// Order fixes the element sequence in the serialized form, so renumbering or inserting a
        /// member changes the layout the other side reads.
        /// </summary>
        [DataMember(Order = 0)]
        public String Compte { get; set; }
        [DataMember(Order = 1)]
        public String LibelleCompte { get; set; }
        [DataMember(Order = 2)]
        public Decimal CumulDebit { get; set; }
        [DataMember(Order = 3)]
        public Decimal CumulCredit { get; set; }
        [DataMember(Order = 4)]
        public Decimal CumulDebitAN { get; set; }
        [DataMember(Order = 5)]
        public Decimal CumulCreditAN { get; set; }
        [DataMember(Order = 6)]
        public Decimal CumulQt1Debit { get; set; }
        [DataMember(Order = 7)]
        public Decimal CumulQt1Credit { get; set; }
        [DataMember(Order = 8)]
        public Decimal CumulQt2Debit { get; set; }
        [DataMember(Order = 9)]
        public Decimal CumulQt2Credit { get; set; }
        [DataMember(Order = 10)]
        public Int32 NbMvt { get; set; }
        [DataMember(Order = 11)]
        public Int32 NbMvtAN { get; set; }
        /// <summary>
        /// TypeCompte travels as a string here, not as the TypeCompte enum used by
        /// CompteConsultationBalanceUI.
        /// </summary>
        [DataMember(Order = 12)]
        public String TypeCompte { get; set; }        
    }

    [DataContract(Namespace = "")]
    public class CalculBalanceCompteInteropContainer
    {
        [DataMember(Order = 0)]
        public String FichierFluxXml { get; set; }
        [DataMember(Order = 1)]
        public System.Collections.Generic.List<CalculBalanceCompteInterop> Items { get; set; }
    }
}
