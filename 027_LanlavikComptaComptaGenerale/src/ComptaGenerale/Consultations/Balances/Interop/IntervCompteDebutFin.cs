/*
 * Serializes one account range as start and end account codes, used in
 * CalculBalanceCompteParamInterop.Items.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Interop
{
    [DataContract(Namespace = "")]
    public class IntervCompteDebutFin
    {
        [DataMember(Order = 0)]
        public String CompteDebut { get; set; }
        [DataMember(Order = 1)]
        public String CompteFin { get; set; }

    }
}
