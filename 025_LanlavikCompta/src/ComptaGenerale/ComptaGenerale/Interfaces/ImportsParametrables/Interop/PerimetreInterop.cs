/*
 * Describes one perimeter within a domain through PerimetreId, DomaineId, Libelle, the
 * EstDomaineActif flag and an integer TypePerimetre. The System type names used here are the same
 * types as string, int and bool.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class PerimetreInterop
    {
        [DataMember(Order = 0)]
        public String PerimetreId { get; set; }

        [DataMember(Order = 1)]
        public Int32 DomaineId { get; set; }

        [DataMember(Order = 2)]
        public String Libelle { get; set; }

        [DataMember(Order = 3)]
        public Boolean EstDomaineActif { get; set; }

        [DataMember(Order = 4)]
        public Int32 TypePerimetre { get; set; }
    }
}
