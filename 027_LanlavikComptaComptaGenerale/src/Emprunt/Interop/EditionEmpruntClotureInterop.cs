/*
 * Data-contract row of the loan closing report: an account and label, several charge amounts, CAP,
 * CCA, an Ecart and an int TypeCharge. Order runs 0 to 10 in declaration order, and changing an
 * Order changes the element sequence that consumers receive.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
	[DataContract(Namespace = "")]
    public class EditionEmpruntClotureInterop
    {
        [DataMember(Order = 0)]
        public decimal CAP { get; set; }
        
        [DataMember(Order = 1)]
        public decimal CCA { get; set; }
        
        [DataMember(Order = 2)]
        public decimal ChargeComptabilite { get; set; }

        [DataMember(Order = 3)]
        public decimal ChargeDebut { get; set; }

        [DataMember(Order = 4)]
        public decimal ChargeNette { get; set; }

        [DataMember(Order = 5)]
        public decimal ChargePeriode { get; set; }

        [DataMember(Order = 6)]
        public decimal ChargeRetard { get; set; }

        [DataMember(Order = 7)]
        public string Compte { get; set; }

        /// <summary>
        /// Stored as given; nothing here derives it from ChargeComptabilite or the other charges.
        /// </summary>
        [DataMember(Order = 8)]
        public decimal Ecart { get; set; }

        [DataMember(Order = 9)]
        public string Libelle { get; set; }

        [DataMember(Order = 10)]
        public int TypeCharge { get; set; }
    }
}
