/*
 * Data-contract synthesis row for one radical. For each of four figures (opening capital, closing
 * capital, repaid capital, new loans) it carries an accounting amount, a module amount and an
 * Ecart, plus a label. Order runs 0 to 13 in declaration order, so elements serialize in the
 * sequence shown.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class EditionEmpruntSyntheseInterop
    {
        [DataMember(Order = 0)]
        public decimal CapitalDebutComptabilite { get; set; }

        /// <summary>
        /// Every Ecart is stored as given, and nothing here computes it from the two amounts: an
        /// accounting 1000 and a module 950 yield no 50 unless the caller sets it.
        /// </summary>
        [DataMember(Order = 1)]
        public decimal CapitalDebutEcart { get; set; }

        [DataMember(Order = 2)]
        public decimal CapitalDebutModule { get; set; }

        [DataMember(Order = 3)]
        public decimal CapitalFinEcart { get; set; }

        [DataMember(Order = 4)]
        public decimal CapitalFinMontantComptabilite { get; set; }

        [DataMember(Order = 5)]
        public decimal CapitalFinMontantModule { get; set; }

        [DataMember(Order = 6)]
        public decimal CapitalRembourseEcart { get; set; }

        [DataMember(Order = 7)]
        public decimal CapitalRembourseMontantComptabilite { get; set; }

        [DataMember(Order = 8)]
        public decimal CapitalRembourseMontantModule { get; set; }

        [DataMember(Order = 9)]
        public decimal EmpruntNouveauEcart { get; set; }

        [DataMember(Order = 10)]
        public decimal EmpruntNouveauMontantComptabilite { get; set; }

        [DataMember(Order = 11)]
        public decimal EmpruntNouveauMontantModule { get; set; }

        [DataMember(Order = 12)]
        public string Libelle { get; set; }

        [DataMember(Order = 13)]
        public string Radical { get; set; }
    }
}
