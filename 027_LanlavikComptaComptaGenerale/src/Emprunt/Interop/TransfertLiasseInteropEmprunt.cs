/*
 * Pairs an account number with its amounts. The Order values put NumeroCompte first in the XML
 * even though it is declared last.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropEmprunt
    {
        [DataMember(Order = 1)]
        public decimal[] Montants { get; set; }

        [DataMember(Order = 0)]
        public string NumeroCompte { get; set; }
    }
}
