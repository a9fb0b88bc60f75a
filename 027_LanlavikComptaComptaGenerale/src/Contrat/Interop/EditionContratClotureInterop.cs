/*
 * Data contract for one account block of the closing report. It holds the account code and label,
 * and CAP and CCA amounts at the start and end of the year. It also holds charges from accounting,
 * net and for the period, the difference, and a charge type code as a plain int. Amounts are
 * non-nullable decimals, and Echeances carries the block's instalment lines at Order 11.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class EditionContratClotureInterop 
    {
        [DataMember(Order = 0)]
        public string CompteComptable { get; set; }

        [DataMember(Order = 1)]
        public string LibelleCompte { get; set; }

        [DataMember(Order = 2)]
        public decimal MtCAPDebutExo { get; set; }

        [DataMember(Order = 3)]
        public decimal MtCAPFinExo { get; set; }

        [DataMember(Order = 4)]
        public decimal MtCCADebutExo { get; set; }

        [DataMember(Order = 5)]
        public decimal MtCCAFinExo { get; set; }

        [DataMember(Order = 6)]
        public decimal MtChargeComptabilite { get; set; }

        [DataMember(Order = 7)]
        public decimal MtChargeNette { get; set; }

        [DataMember(Order = 8)]
        public decimal MtChargePeriode { get; set; }

        [DataMember(Order = 9)]
        public decimal MtEcart { get; set; }

        [DataMember(Order = 10)]
        public int TypeChargeId { get; set; }

        [DataMember(Order = 11)]
        public List<EditionContratClotureEcheanceInterop> Echeances { get; set; }
    }
}
