/*
 * Identifies one stored file by a string Id, its DomaineId, an integer TypeFichier and a
 * LocalisationFichier string, in four ordered members.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class FluxFichierInterop
    {
        [DataMember(Order = 0)]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        [DataMember(Order = 1)]
        public int DomaineId { get; set; }

        [DataMember(Order = 2)]
        public int TypeFichier { get; set; }

        [DataMember(Order = 3)]
        public string LocalisationFichier { get; set; }
    }
}
