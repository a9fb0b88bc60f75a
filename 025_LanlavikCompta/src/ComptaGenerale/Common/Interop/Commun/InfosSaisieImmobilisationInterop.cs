/*
 * Fixed-asset entry input for interop: the account, the movement label, the acquisition date, and
 * the amount and VAT amount as separate decimals. The contract namespace is empty, so the elements
 * carry no XML namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun
{
    [DataContract(Namespace = "")]
    public class InfosSaisieImmobilisationInterop
    {
        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public string LibelleMouvement { get; set; }

        [DataMember]
        public DateTime DateAcquisition { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public decimal MontantTVA { get; set; }
    }
}
