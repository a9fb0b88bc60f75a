/*
 * Fixed-asset disposal input for interop: the disposal date, the fiscal year number, the amount
 * and a simulation flag, all under an empty contract namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun
{
    [DataContract(Namespace = "")]
    public class InfosCessionImmobilisationInterop
    {
        [DataMember]
        public DateTime DateCession { get; set; }

        [DataMember]
        public int Exercice { get; set; }

        [DataMember]
        public decimal Montant { get; set; }

        [DataMember]
        public bool Simulation { get; set; }
    }
}
