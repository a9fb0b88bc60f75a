/*
 * Migration result made of a warnings flag and the report text held as one string.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop
{
    [DataContract(Namespace = "")]
    public class RapportMigrationIsabanqInterop
    {
        [DataMember(Order = 0)]
        public bool Avertissements { get; set; }

        [DataMember(Order = 1)]
        public string ContenuRapport { get; set; }
    }
}
