/*
 * Carries two start dates, one for the contract and one for the loan, serialized in that order
 * under an empty namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    [DataContract(Namespace = "")]
    public class EchangeInteropDateModule
    {
        [DataMember(Order = 0)]
        public DateTime DateDebutContrat { get; set; }

        [DataMember(Order = 1)]
        public DateTime DateDebutEmprunt { get; set; }
    }
}
