/*
 * Wraps a list of accounts with an integer selection mode. Comptes stays null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop.EntitiesVisuel
{
    [DataContract(Namespace = "")]
    public class ComptesInteropEntity
    {
        [DataMember(Order = 0)]
        public int ModeSelection { get; set; }

        [DataMember(Order = 1)]
        public List<CompteInteropEntity> Comptes { get; set; }
    }
}
