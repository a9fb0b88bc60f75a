/*
 * Defines one account range by its first and last account numbers, both held as strings.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropEmpruntCompte
    {
        [DataMember(Order = 0)]
        public string CompteDebut { get; set; }

        [DataMember(Order = 1)]
        public string CompteFin { get; set; }
    }
}
