/*
 * Pairs a string Id tagged with Lanlavik.Data.Key with a Libelle string.
 * ListeInterfaceDossierInterop collects these.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class InterfaceDossierInterop
    {
        [DataMember(Order = 0)]
        [Lanlavik.Data.Key]
        public string Id { get; set; }

        [DataMember(Order = 1)]
        public string Libelle { get; set; }
    }
}
