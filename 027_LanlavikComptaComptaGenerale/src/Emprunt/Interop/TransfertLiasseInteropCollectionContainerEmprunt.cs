/*
 * Groups the amounts transferred per account with the currency and fiscal year, plus a list of
 * account ranges. Nothing here links the items to the ranges, and both lists start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropCollectionContainerEmprunt
    {
        [DataMember(Order = 0)]
        public string Devise { get; set; }

        [DataMember(Order = 1)]
        public int Exercice { get; set; }

        [DataMember(Order = 2)]
        public List<TransfertLiasseInteropEmprunt> Items { get; set; }

        [DataMember(Order = 3)]
        public List<TransfertLiasseInteropEmpruntCompte> ListeComptes { get; set; }
    }
}
