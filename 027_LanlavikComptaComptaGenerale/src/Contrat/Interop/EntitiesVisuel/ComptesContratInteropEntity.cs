/*
 * Serializable list of contract accounts with an integer ModeSelection, in the empty XML
 * namespace; Comptes stays null unless assigned and ModeSelection defaults to 0.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class ComptesContratInteropEntity
    {
        [DataMember(Order = 0)]
        public int ModeSelection { set; get; }

        [DataMember(Order = 1)]
        public List<CompteContratInteropEntity> Comptes { set; get; }
    }
}
