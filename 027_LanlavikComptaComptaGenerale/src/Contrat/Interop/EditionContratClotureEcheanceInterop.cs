/*
 * Data contract for one instalment line of the contract closing report: invoice date, start and
 * end of year dates, indicator, label, CAP, CCA, instalment and TVA on CAP amounts, and two day
 * counts. Unlike the consultation detail row, its amounts are non-nullable decimals, so an absent
 * amount is sent as 0.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    [DataContract(Namespace = "")]
    public class EditionContratClotureEcheanceInterop
    {
        [DataMember(Order = 0)]
        public DateTime DateFacture { get; set; }

        [DataMember(Order = 1)]
        public DateTime EcheanceDebutExo { get; set; }

        [DataMember(Order = 2)]
        public DateTime EcheanceFinExo { get; set; }

        [DataMember(Order = 3)]
        public string Indicateur { get; set; }

        [DataMember(Order = 4)]
        public string Libelle { get; set; }

        [DataMember(Order = 5)]
        public decimal MtCAP { get; set; }

        [DataMember(Order = 6)]
        public decimal MtCCA { get; set; }

        [DataMember(Order = 7)]
        public decimal MtEcheance { get; set; }

        [DataMember(Order = 8)]
        public decimal MtTVASurCAP { get; set; }

        [DataMember(Order = 9)]
        public int NbJoursPeriode { get; set; }

        [DataMember(Order = 10)]
        public int NbJoursTotal { get; set; }
    }
}
